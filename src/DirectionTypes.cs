/// <summary>
/// The direction of a swipe on the screen; None for every other gesture.
/// </summary>
public enum DirectionTypes
{
    None,
    Left,
    Right,
    Up,
    Down
}

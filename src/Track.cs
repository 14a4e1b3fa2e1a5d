/// <summary>
/// A named value that the game feeds; its TrackingType says how a new value is taken in.
/// </summary>
public class Track
{
    public string Name { get; set; }
    public TrackingType TrackingType { get; set; }
    public float Value { get; set; }
}

public enum TrackingType
{
    Additive,
    Maximum,
    Minimum
}

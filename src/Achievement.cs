/// <summary>
/// An achievement unlocks once the track named by AssociatedTrackingKey reaches TargetValue.
/// </summary>
public class Achievement
{
    public string AchievementName { get; set; }
    public AchievementTypes AchievementType { get; set; }
    public float TargetValue { get; set; }
    public bool IsAchieved { get; set; }
    public string AssociatedTrackingKey { get; set; }
}

public enum AchievementTypes
{
    MoreOrEqualThanTrackValue,
    LessOrEqualThanTrackValue
}

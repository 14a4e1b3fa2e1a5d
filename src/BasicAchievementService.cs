/*
 * Decides which achievements have just been reached by comparing each one's tracked value against
 * its target, and registers achievements under unique names. CheckAllAchievmentsIfAchieved walks
 * the list and relies on CheckIfAchieved, which sets IsAchieved, so each achievement is reported
 * at most once across repeated calls.
 */
using System.Collections.Generic;
using System.Linq;

class BasicAchievementService : IAchievementService
{
    public static float GetCurrentValue(ITrackingService service, Achievement achievement)
    {
        return service.GetValue(achievement.AssociatedTrackingKey);
    }

    private static bool CheckIfAchieved(ITrackingService service, Achievement achievement)
    {
        switch (achievement.AchievementType)
        {
            case AchievementTypes.MoreOrEqualThanTrackValue:
                // Example: with target 100 and a tracked value of 120, an unachieved entry returns
                // true and flips IsAchieved; a later call with 150 returns false because
                // IsAchieved is already set.
                if (GetCurrentValue(service, achievement) >= achievement.TargetValue && !achievement.IsAchieved)
                {
                     achievement.IsAchieved = true;
                     return true;
                }
                else
                {
                     return false;
                }
            case AchievementTypes.LessOrEqualThanTrackValue:
                if (GetCurrentValue(service, achievement) <= achievement.TargetValue && !achievement.IsAchieved)
                {
                    achievement.IsAchieved = true;
                    return true;
                }
                else
                {
                    return false;
                }
            // Achievement types other than the two threshold kinds never complete here.
            default:
                return false;
        }
    }

    public List<Achievement> CheckAllAchievmentsIfAchieved(ITrackingService service, List<Achievement> achievements)
    {
        List<Achievement> newlyAchievedAchiements = new List<Achievement>();
        foreach (Achievement achieve in achievements)
        {
            if (CheckIfAchieved(service, achieve))
            {
                newlyAchievedAchiements.Add(achieve);
            }
        }
        return newlyAchievedAchiements;
    }


    public bool InitializeAchievement(List<Achievement> achieves, Achievement newAchievement)
    {
        // Names are compared exactly; a duplicate name leaves the list unchanged and returns
        // false.
        if (achieves.Count(a => { return a.AchievementName == newAchievement.AchievementName; }) == 0)
        {
            achieves.Add(newAchievement);
            return true;
        }
        else
        {
            return false;
        }
    }
}

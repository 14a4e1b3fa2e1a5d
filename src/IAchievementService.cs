/*
 * Contract for checking achievements against a tracking service and for initializing one into a
 * list.
 */
using System.Collections.Generic;

public interface IAchievementService
{
    List<Achievement> CheckAllAchievmentsIfAchieved(ITrackingService service, List<Achievement> achievements);
    bool InitializeAchievement(List<Achievement> achieves, Achievement newAchievement);
}

/*
 * Tests BasicTrackingService and BasicAchievementService. Tracks are defined once, by name and
 * type. An Additive track sums the values it is given, a Maximum track keeps the largest, and a
 * Minimum track keeps the smallest, starting from float.MaxValue. Each achievement ties a unique
 * name to a comparison, a target and a track key. A check returns only the achievements newly met
 * and marks them achieved, so later checks leave them out.
 */
using System.Collections.Generic;
using Xunit;

public class TrackingTests
{
    private readonly BasicTrackingService m_Tracking = new BasicTrackingService();

    public TrackingTests()
    {
        m_Tracking.InitTracks(new List<Track>
        {
            new Track { Name = "eggs", TrackingType = TrackingType.Additive },
            new Track { Name = "combo", TrackingType = TrackingType.Maximum },
            new Track { Name = "seconds", TrackingType = TrackingType.Minimum },
        });
    }

    [Fact]
    public void TracksTakeValuesByTheirType()
    {
        // A Minimum track starts at float.MaxValue, so the first value tracked always becomes its
        // minimum.
        Assert.Equal(float.MaxValue, m_Tracking.GetValue("seconds"));
        foreach (string track in new[] { "eggs", "combo", "seconds" })
        {
            m_Tracking.TrackValue(track, 3);
            m_Tracking.TrackValue(track, 5);
            m_Tracking.TrackValue(track, 4);
        }

        // From the values 3, 5 and 4: Additive gives 3+5+4=12, Maximum gives 5, and Minimum gives
        // 3.
        Assert.Equal(new Dictionary<string, float> { { "eggs", 12 }, { "combo", 5 }, { "seconds", 3 } }, m_Tracking.GetTrackDicitonary());
    }

    [Fact]
    public void UnknownTrackIsRefusedUnlessDefinedOnDemand()
    {
        // TrackValue refuses a name that InitTracks did not define.
        Assert.False(m_Tracking.TrackValue("laps", 2));

        Assert.True(m_Tracking.TrackAndDefineValueIfNeeded("laps", 2, TrackingType.Minimum));
        // The track already exists, so this call's Additive type is ignored and 7 is folded in as
        // a Minimum: min(2, 7) = 2.
        Assert.True(m_Tracking.TrackAndDefineValueIfNeeded("laps", 7, TrackingType.Additive));
        Assert.Equal(2, m_Tracking.GetValue("laps"));
    }

    [Fact]
    public void ResetTrackGoesBackToTheTypesDefault()
    {
        m_Tracking.TrackValue("eggs", 3);
        m_Tracking.TrackValue("seconds", 3);

        Assert.True(m_Tracking.ResetTrack("eggs"));
        Assert.True(m_Tracking.ResetTrack("seconds"));
        // Resetting a track that was never defined returns false.
        Assert.False(m_Tracking.ResetTrack("laps"));
        Assert.Equal(0, m_Tracking.GetValue("eggs"));
        Assert.Equal(float.MaxValue, m_Tracking.GetValue("seconds"));
    }

    [Fact]
    public void InitTracksTakesEffectOnlyOnce()
    {
        m_Tracking.TrackValue("eggs", 3);

        // A second InitTracks returns false and keeps both the original names and their values.
        Assert.False(m_Tracking.InitTracks(new List<Track> { new Track { Name = "laps", TrackingType = TrackingType.Additive } }));
        Assert.Equal(new[] { "eggs", "combo", "seconds" }, m_Tracking.GetTrackDicitonary().Keys);
        Assert.Equal(3, m_Tracking.GetValue("eggs"));
    }
}

public class AchievementTests
{
    private readonly BasicTrackingService m_Tracking = new BasicTrackingService();
    private readonly BasicAchievementService m_Achievements = new BasicAchievementService();
    private readonly List<Achievement> m_List = new List<Achievement>();

    public AchievementTests()
    {
        m_Tracking.InitTracks(new List<Track>
        {
            new Track { Name = "eggs", TrackingType = TrackingType.Additive },
            new Track { Name = "seconds", TrackingType = TrackingType.Minimum },
        });
    }

    private Achievement Add(string name, AchievementTypes type, float target, string track)
    {
        Achievement achievement = new Achievement { AchievementName = name, AchievementType = type, TargetValue = target, AssociatedTrackingKey = track };
        // Each registration must succeed, so a failing setup cannot pass for a check that finds
        // nothing.
        Assert.True(m_Achievements.InitializeAchievement(m_List, achievement));
        return achievement;
    }

    [Fact]
    public void AchievementUnlocksOnceWhenItsTrackReachesTheTarget()
    {
        Achievement sevenEggs = Add("Seven eggs", AchievementTypes.MoreOrEqualThanTrackValue, 7, "eggs");
        m_Tracking.TrackValue("eggs", 6);
        // Six eggs are still below the target of 7.
        Assert.Empty(m_Achievements.CheckAllAchievmentsIfAchieved(m_Tracking, m_List));

        m_Tracking.TrackValue("eggs", 1);
        // 6 + 1 = 7 meets the MoreOrEqual target, so only this achievement is returned.
        Assert.Equal(new[] { sevenEggs }, m_Achievements.CheckAllAchievmentsIfAchieved(m_Tracking, m_List));
        Assert.True(sevenEggs.IsAchieved);
        // An achievement that is already achieved is not returned again.
        Assert.Empty(m_Achievements.CheckAllAchievmentsIfAchieved(m_Tracking, m_List));
    }

    [Fact]
    public void LessOrEqualUnlocksAtOrBelowTheTarget()
    {
        Achievement quick = Add("Under a minute", AchievementTypes.LessOrEqualThanTrackValue, 60, "seconds");
        // The untouched Minimum track still reads float.MaxValue, far above 60, so nothing
        // unlocks.
        Assert.Empty(m_Achievements.CheckAllAchievmentsIfAchieved(m_Tracking, m_List));

        m_Tracking.TrackValue("seconds", 60);
        // A value equal to the target is enough for LessOrEqual.
        Assert.Equal(new[] { quick }, m_Achievements.CheckAllAchievmentsIfAchieved(m_Tracking, m_List));
    }

    [Fact]
    public void DuplicateNameIsRefused()
    {
        Add("Seven eggs", AchievementTypes.MoreOrEqualThanTrackValue, 7, "eggs");

        // The same name is refused even with a different target, and the list keeps only the first
        // entry.
        Assert.False(m_Achievements.InitializeAchievement(m_List, new Achievement { AchievementName = "Seven eggs", TargetValue = 1, AssociatedTrackingKey = "eggs" }));
        Assert.Single(m_List);
    }
}

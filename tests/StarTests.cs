/*
 * Builds a score object with ScoreControl and the star-completed event component, and two stars,
 * each made of a root with an "Achieved" clip and a sprite set to "Star_Empty". One frame is run
 * before every test. Raising completion for one star is expected to change only that star. With a
 * breakpoint set, the graph pauses before the sprite changes and finishes on the next frame.
 */
using UnityEngine;
using Xunit;

public class StarTests : SceneTest
{
    private readonly ScoreControl m_Score;
    private readonly GameObject[] m_Sprites = new GameObject[2];
    private readonly GameObject[] m_Roots = new GameObject[2];

    public StarTests()
    {
        GameObject scoreObject = new GameObject("Score");
        m_Score = scoreObject.AddComponent<ScoreControl>();
        scoreObject.AddComponent<Event_StarCompleted_Component>();
        for (int i = 0; i < 2; i++)
        {
            m_Roots[i] = new GameObject("Star");
            m_Roots[i].AddComponent<Animation>().AddClip("Achieved", 1f);
            m_Sprites[i] = new GameObject("StarSprite");
            m_Sprites[i].AddComponent<UISprite>().spriteName = "Star_Empty";
        }
        RunFrames(1);
    }

    private bool Filled(int star)
    {
        // A star counts as filled only when the sprite name has changed and the clip is playing,
        // so both effects of the graph are checked.
        return m_Sprites[star].GetComponent<UISprite>().spriteName == "Star_Filled"
            && m_Roots[star].GetComponent<Animation>().IsPlaying("Achieved");
    }

    [Fact]
    public void CompletedStarIsFilledAndPlaysAchievedWhileTheOtherStaysEmpty()
    {
        m_Score.RaiseOnStarCompleted(m_Sprites[0], m_Roots[0]);

        Assert.True(Filled(0));
        Assert.Equal("Star_Empty", m_Sprites[1].GetComponent<UISprite>().spriteName);
        Assert.False(m_Roots[1].GetComponent<Animation>().isPlaying);
    }

    [Fact]
    public void BreakpointStopsTheGraphAtItsNodeUntilTheNextFrameAndValuesReachTheMaster()
    {
        const string setStringNode = "725f2878-135d-4a02-a8fc-af2453340bc8";
        Master.Breakpoints.Add(setStringNode);

        m_Score.RaiseOnStarCompleted(m_Sprites[0], m_Roots[0]);
        // The graph stops as soon as the event is raised, so the breakpoint is already current and
        // the sprite still reads empty.
        Assert.Equal(setStringNode, Master.CurrentBreakpoint);
        Assert.Equal("Star_Empty", m_Sprites[0].GetComponent<UISprite>().spriteName);

        RunFrames(1);
        Assert.True(Filled(0));
        // One frame later the graph has resumed past the node, and CurrentBreakpoint is cleared.
        Assert.Equal(string.Empty, Master.CurrentBreakpoint);

        // Node values are expected on the master only after a further frame.
        RunFrames(1);
        Assert.Same(m_Sprites[0], Master.NodeValues["Event_StarCompleted.uscript:2"]);
        Assert.Equal("Star_Filled", Master.NodeValues["24bb98bc-0b1f-4482-ae82-17c7ae9ff688"]);
    }
}

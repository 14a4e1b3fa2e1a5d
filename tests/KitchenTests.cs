using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a fresh pan module and counts its completions, so every test can check that the
/// module completes exactly once.
/// </summary>
public class KitchenTests : SceneTest
{
    private readonly InstantModul m_Module;
    private int m_Completed;
    private GameObject m_Fx;

    public KitchenTests()
    {
        GameObject moduleObject = new GameObject("Pan");
        m_Module = moduleObject.AddComponent<InstantModul>();
        moduleObject.AddComponent<Event_InstantModule_Done_Component>();
        m_Module.OnCompleted += (s, e) => m_Completed++;
    }

    private GameObject DropEgg(string state, bool breakClip, bool fxChild)
    {
        GameObject egg = new GameObject("Egg");
        ItemAssetController item = egg.AddComponent<ItemAssetController>();
        item.CurrentObjectState = state;
        item.ResultAssetId = "egg_poured";
        egg.AddComponent<UISprite>().spriteName = "egg_whole";
        Animation animation = egg.AddComponent<Animation>();
        if (breakClip)
            animation.AddClip("Break", 0.5f);
        if (fxChild)
        {
            m_Fx = new GameObject("FX");
            m_Fx.transform.parent = egg.transform;
            m_Fx.AddComponent<ParticleSystem>();
            m_Fx.SetActive(false);
        }
        egg.AddComponent<Event_OnDoneEggBreak_Component>();
        // The new components get one frame before the interaction is raised on them.
        RunFrames(1);
        m_Module.RaiseOnInteractionDone(egg);
        return egg;
    }

    [Fact]
    public void BreakingEggPlaysBreakThenFxAndCompletesTheModuleOneSecondLater()
    {
        GameObject egg = DropEgg("EggBreak", true, true);
        Assert.Equal("egg_poured", egg.GetComponent<UISprite>().spriteName);
        Assert.True(egg.GetComponent<Animation>().IsPlaying("Break"));

        // The effect child stays inactive for three frames and turns on in the fourth. Completion
        // then follows eight frames later, on frame 12 after the drop.
        RunFrames(3);
        Assert.False(m_Fx.activeSelf);
        RunFrames(1);
        Assert.True(m_Fx.activeSelf);
        Assert.True(m_Fx.GetComponent<ParticleSystem>().isPlaying);

        RunFrames(7);
        Assert.Equal(0, m_Completed);
        RunFrames(1);
        Assert.Equal(1, m_Completed);
        // The extra frames show that completion is not raised a second time.
        RunFrames(16);
        Assert.Equal(1, m_Completed);
    }

    [Theory]
    [InlineData("Whole", true, true, 0)]
    [InlineData("EggBreak", false, true, 0)]
    [InlineData("EggBreak", true, false, 4)]
    public void WithoutBreakStateClipOrFxTheModuleCompletesOnceWithNoEffects(string state, bool breakClip, bool fxChild, int framesToCompletion)
    {
        DropEgg(state, breakClip, fxChild);
        // 0 means the module has already completed when DropEgg returns. With a break clip but no
        // effect child, completion still waits four frames.
        if (framesToCompletion > 0)
        {
            RunFrames(framesToCompletion - 1);
            Assert.Equal(0, m_Completed);
            RunFrames(1);
        }
        Assert.Equal(1, m_Completed);

        RunFrames(16);
        Assert.Equal(1, m_Completed);
        // m_Fx is null when no effect child was built.
        Assert.True(m_Fx == null || !m_Fx.activeSelf);
    }
}

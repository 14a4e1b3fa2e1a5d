using UnityEngine;
using Xunit;

// The Unity stand-in's scene and clock are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene holding only the uScript master.
/// </summary>
public abstract class SceneTest
{
    protected const float Frame = 0.125f;

    protected readonly uScript_MasterComponent Master;

    protected SceneTest()
    {
        Scene.Clear();
        Master = new GameObject("uScript").AddComponent<uScript_MasterComponent>();
    }

    protected static void RunFrames(int count, float seconds = Frame)
    {
        for (int i = 0; i < count; i++)
            Scene.RunFrame(seconds);
    }
}

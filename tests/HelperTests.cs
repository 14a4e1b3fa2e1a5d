using System;
using UnityEngine;
using Xunit;

public class GlobalEventTests : SceneTest
{
    [Fact]
    public void UpdateNodeRaisesItsThreeEventsEachFrame()
    {
        uScript_Update node = new GameObject("Events").AddComponent<uScript_Update>();
        int[] counts = new int[3];
        node.OnUpdate += (s, e) => counts[0]++;
        node.OnLateUpdate += (s, e) => counts[1]++;
        node.OnFixedUpdate += (s, e) => counts[2]++;

        RunFrames(4);

        Assert.Equal(new[] { 4, 4, 4 }, counts);
    }

    [Fact]
    public void PostEffectRaisesRenderImageWithTheCamerasTextures()
    {
        GameObject cameraObject = new GameObject("Main Camera");
        cameraObject.AddComponent<Camera>();
        uScript_PostEffect node = cameraObject.AddComponent<uScript_PostEffect>();
        uScript_PostEffect.PostEffectEventArgs args = null;
        node.RenderImage += (s, e) => args = e;

        RunFrames(1);

        Assert.NotNull(args.SourceTexture);
        Assert.NotNull(args.DestinationTexture);
        Assert.NotSame(args.SourceTexture, args.DestinationTexture);
    }
}

public class HelperTests
{
    [Theory]
    [InlineData("{\"_ParserVersion\" : \"1.4.2\", \"level\": 3}", "_ParserVersion", "1.4.2")]
    [InlineData("{\"level\": 3}", "_ParserVersion", "0.0.0")]
    [InlineData("{\"_ParserVersion\": \"1.4.2\", \"format\": \"2.0.1\"}", "format", "2.0.1")]
    public void ParserVersionIsReadFromJson(string json, string property, string version)
    {
        Assert.Equal(version, new StringSerializerBase().GetParserVersionFromJsonString(json, property));
    }

    [Fact]
    public void SetActiveRecursivelyReachesEveryDescendant()
    {
        Scene.Clear();
        GameObject root = new GameObject("Root"), child = new GameObject("Child"), grandchild = new GameObject("Grandchild");
        child.transform.parent = root.transform;
        grandchild.transform.parent = child.transform;

        XBUtils.SetActiveRecursively(root, false);
        Assert.False(root.activeSelf || child.activeSelf || grandchild.activeSelf);

        XBUtils.SetActiveRecursively(root, true);
        Assert.True(root.activeSelf && child.activeSelf && grandchild.activeSelf);
    }

    [Fact]
    public void UnityVersionIsReported()
    {
        uScriptIUnityVersion version = new uScriptUnityVersion();

        Assert.Equal(0.0f, version.Version);
    }
}

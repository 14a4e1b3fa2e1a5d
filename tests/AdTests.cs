using ChartboostSDK;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
    private readonly CharboostController m_Ads;

    public AdTests()
    {
        m_Ads = new GameObject("Ads").AddComponent<CharboostController>();
        RunFrames(1);
    }

    [Fact]
    public void ShownAdPausesTheGameAndDismissingItResumes()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
        Chartboost.showInterstitial(CBLocation.Default);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);

        Chartboost.closeInterstitial();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void FailedLoadResumesTheGame()
    {
        Time.timeScale = 0;
        AudioListener.volume = 0;

        Chartboost.showInterstitial(new CBLocation("Nothing cached"));

        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void AdIsAllowedOnlyOnce300SecondsPassedSinceResetTimer()
    {
        Assert.True(m_Ads.canDisplayAd());
        m_Ads.resetTimer();
        RunFrames(299, 1f);
        Assert.False(m_Ads.canDisplayAd());
        RunFrames(1, 1f);
        Assert.True(m_Ads.canDisplayAd());
    }

    [Fact]
    public void TimerStandsStillWhileAnAdPausesTheGame()
    {
        m_Ads.resetTimer();
        Chartboost.cacheInterstitial(CBLocation.Default);
        Chartboost.showInterstitial(CBLocation.Default);
        RunFrames(400, 1f);
        Chartboost.closeInterstitial();

        RunFrames(299, 1f);
        Assert.False(m_Ads.canDisplayAd());
    }
}

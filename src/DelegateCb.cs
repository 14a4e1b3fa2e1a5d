/*
 * Static Chartboost interstitial callbacks that pause the game while an ad is on screen and resume
 * it when the ad is dismissed or fails to load. Pausing zeroes the time scale and global audio
 * volume; resuming sets both to 1, overwriting any earlier values.
 */
using ChartboostSDK;

public static class DelegateCb
{
    public static bool shouldDisplayInterstitial(CBLocation location)
    {
        UnityEngine.Debug.Log("M sould display");
        // Returning true lets every requested interstitial show without a local check.
        return true;
    }


    public static void didDisplayInterstitial(CBLocation location)
    {
        pauseGame();
    }

    public static void didCacheInterstitial(CBLocation location)
    {
    }

    public static void didFailToLoadInterstitial(CBLocation location, CBImpressionError error)
    {
        UnityEngine.Debug.Log("M ad failed to load");
        resumeGame();
    }

    public static void didDismissInterstitial(CBLocation location)
    {
        resumeGame();
    }
    public static void didCloseInterstitial(CBLocation location)
    {
    }

    public static void didClickInterstitial(CBLocation location)
    {
    }


    // -------------------------------------------------------------------------------

    private static void pauseGame()
    {
        UnityEngine.Time.timeScale = 0;
        UnityEngine.AudioListener.volume = 0;
    }

    private static void resumeGame()
    {
        UnityEngine.Time.timeScale = 1;
        UnityEngine.AudioListener.volume = 1;
    }
}

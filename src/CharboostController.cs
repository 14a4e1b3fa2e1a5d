/*
 * Unity component that hooks Chartboost interstitial events to the DelegateCb handlers and
 * survives scene loads. It also gates ads with a cooldown timer that counts scaled frame time.
 */
using UnityEngine;
using ChartboostSDK;

public class CharboostController : MonoBehaviour {

    const float adTime = 300;
    /// <summary>
    /// The timer starts at the cooldown, so the first ad can show at once; after resetTimer, 300
    /// more seconds of scaled time must pass.
    /// </summary>
    private float _timer = adTime;


    // Use this for initialization
    void Start()
    {
        // Set Charboost Delegate
        Chartboost.didFailToLoadInterstitial += DelegateCb.didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial += DelegateCb.didDismissInterstitial;
        Chartboost.didCloseInterstitial += DelegateCb.didCloseInterstitial;
        Chartboost.didClickInterstitial += DelegateCb.didClickInterstitial;
        Chartboost.didCacheInterstitial += DelegateCb.didCacheInterstitial;
        Chartboost.shouldDisplayInterstitial += DelegateCb.shouldDisplayInterstitial;
        Chartboost.didDisplayInterstitial += DelegateCb.didDisplayInterstitial;

        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        // deltaTime is scaled, so while DelegateCb holds timeScale at 0 during an ad the timer
        // does not advance.
        _timer += Time.deltaTime;
    }

    public bool canDisplayAd()
    {
        return _timer >= adTime;
    }

    public void resetTimer()
    {
        _timer = 0f;
    }
}

using UnityEngine;
using Xunit;

// The tests share the engine's and the ad stand-ins' static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene of the game's build order, with no PlayerPrefs, normal time and
/// no ads asked for.
/// </summary>
public abstract class SceneTest
{
    protected static readonly admob.Admob Ads = admob.Admob.Instance();

    protected SceneTest()
    {
        Host.Clear();
        Host.BuildOrder = LevelScene.BuildOrder;
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Ads.nativeBanners.Clear();
        Ads.interstitialLoaded = false;
        Ads.interstitialsShown = 0;
        Heyzap.HZInterstitialAd.fetched = false;
        Heyzap.HZInterstitialAd.shown = 0;
    }

    protected static void Run(float seconds) => LevelScene.Run(seconds);
}

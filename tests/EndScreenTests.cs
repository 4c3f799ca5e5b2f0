/*
 * Checks the level completed and level failed screens. Each screen is built alone on a cleared
 * Host, given one frame, and must have its native banner up. Then it must either show one
 * interstitial on the next frame or, when a button is pressed, ask for the expected scene and take
 * its banner down.
 */
using UnityEngine;
using Xunit;

public class EndScreenTests : SceneTest
{
    /// <summary>A fresh end screen in a running level, after its first frame, with its banner up.</summary>
    static T Shown<T>(string banner) where T : MonoBehaviour, new()
    {
        // Clearing first drops the SceneAsked and objects left by the previous call, so each
        // button in one test is checked on a brand-new screen.
        Host.Clear();
        Host.RunningScene = "Level 4";
        // "Level 4" is the running scene, so restart is expected to ask for "Level 4".
        var screen = new GameObject(typeof(T).Name).AddComponent<T>();
        Run(0.1f);
        Assert.Contains(banner, Ads.nativeBanners);
        return screen;
    }

    static void Leaves<T>(string banner, System.Action<T> click, string scene) where T : MonoBehaviour, new()
    {
        click(Shown<T>(banner));
        Assert.Equal(scene, Host.SceneAsked);
        Assert.DoesNotContain(banner, Ads.nativeBanners);
    }

    [Fact]
    public void CompletedScreenShowsOneInterstitial()
    {
        Shown<LevelCompletedScript>("completed");
        Run(0.1f);
        Assert.Equal(1, Ads.interstitialsShown);
    }

    [Fact]
    public void FailedScreenShowsOneInterstitial()
    {
        Shown<LevelFailedScript>("failed");
        Run(0.1f);
        Assert.Equal(1, Ads.interstitialsShown);
    }

    [Fact]
    public void CompletedScreenButtonsAskForTheirSceneWithoutBanner()
    {
        Leaves<LevelCompletedScript>("completed", s => s.OnNextClicked(), "Level Selection");
        Leaves<LevelCompletedScript>("completed", s => s.OnHomeClicked(), "MainMenu");
        Leaves<LevelCompletedScript>("completed", s => s.OnRestartClicked(), "Level 4");
    }

    [Fact]
    public void FailedScreenButtonsLeaveWithoutBanner()
    {
        // Rate us changes no scene. Expecting null works only because Shown cleared SceneAsked
        // before this screen was built.
        Leaves<LevelFailedScript>("failed", s => s.OnRateUsClicked(), null);
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.busdriving", Host.OpenedURL);
        Leaves<LevelFailedScript>("failed", s => s.OnHomeClicked(), "MainMenu");
        Leaves<LevelFailedScript>("failed", s => s.OnRestartClicked(), "Level 4");
    }
}

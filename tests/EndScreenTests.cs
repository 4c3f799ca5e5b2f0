using UnityEngine;
using Xunit;

public class EndScreenTests : SceneTest
{
    static GameObject Screen<T>() where T : MonoBehaviour, new()
    {
        var panel = new GameObject(typeof(T).Name);
        panel.AddComponent<T>();
        return panel;
    }

    [Fact]
    public void CompletedScreenShowsOneInterstitial()
    {
        Screen<LevelCompletedScript>();
        Run(0.2f);
        Assert.Equal(1, Ads.interstitialsShown);
    }

    [Fact]
    public void FailedScreenShowsOneInterstitial()
    {
        Screen<LevelFailedScript>();
        Run(0.2f);
        Assert.Equal(1, Ads.interstitialsShown);
    }
}

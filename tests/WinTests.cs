using UnityEngine;
using Xunit;

public class WinTests : SceneTest
{
    [Fact]
    public void BusAtFinishShowsCompletedPanelAndUnlocksNextLevel()
    {
        PlayerPrefs.SetInt("LevelNumber", 4);
        var bus = new GameObject("Bus") { tag = "MyBus" };
        var panel = new GameObject("LevelCompletedPanel");
        panel.SetActive(false);
        var finish = new GameObject("Finish");
        finish.AddComponent<TriggerLevelCompleteScript>().LevelCompletedPanel = panel;
        new GameObject("LevelUnlock").AddComponent<LevelUnlock>();
        Run(0.1f);

        finish.SendMessage("OnTriggerEnter", bus.AddComponent<Collider>());
        Run(0.1f);

        Assert.True(panel.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("UnlockLevel5"));
    }
}

using System.Linq;
using UnityEngine;
using Xunit;

public class WinTests : SceneTest
{
    readonly GameObject bus, panel, finish;

    public WinTests()
    {
        bus = new GameObject("Bus") { tag = "MyBus" };
        panel = new GameObject("LevelCompletedPanel");
        panel.SetActive(false);
        finish = new GameObject("Finish");
        finish.AddComponent<TriggerLevelCompleteScript>().LevelCompletedPanel = panel;
        new GameObject("LevelUnlock").AddComponent<LevelUnlock>();
    }

    void Enter(GameObject body)
    {
        Run(0.1f);
        finish.SendMessage("OnTriggerEnter", body.AddComponent<Collider>());
        Run(0.1f);
    }

    [Fact]
    public void BusAtFinishShowsCompletedPanelAndUnlocksNextLevel()
    {
        PlayerPrefs.SetInt("LevelNumber", 4);
        Enter(bus);
        Assert.True(panel.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("UnlockLevel5"));
    }

    [Fact]
    public void ColliderNotTaggedMyBusCompletesNothing()
    {
        PlayerPrefs.SetInt("LevelNumber", 4);
        Enter(new GameObject { tag = "Male" });
        Assert.False(panel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockLevel5"));
    }

    [Fact]
    public void WinOnLevel15UnlocksNothing()
    {
        PlayerPrefs.SetInt("LevelNumber", 15);
        Enter(bus);
        Assert.True(panel.activeSelf);
        Assert.All(Enumerable.Range(2, 15), level => Assert.Equal(0, PlayerPrefs.GetInt("UnlockLevel" + level)));
    }

    [Fact]
    public void NewLevelStartClearsTheFlag()
    {
        TriggerLevelCompleteScript.levelcompleted = true;
        Run(0.1f);
        Assert.False(TriggerLevelCompleteScript.levelcompleted);
    }
}

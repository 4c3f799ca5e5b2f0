/*
 * Checks the finish trigger of a built level: after a short start-up Run a body enters the finish,
 * and only the bus completes the level and unlocks the next one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WinTests : SceneTest
{
    readonly LevelScene level;

    public WinTests() => level = new LevelScene();

    /// <summary>
    /// The short Run lets the scene start first, which also clears the static completion flag.
    /// </summary>
    void Enter(GameObject body)
    {
        Run(0.1f);
        level.Enter(level.Finish, body);
    }

    [Fact]
    public void BusAtFinishShowsCompletedPanelAndUnlocksNextLevel()
    {
        // Winning level 4 stores 5 under UnlockLevel5, so key and value both carry the next level
        // number.
        PlayerPrefs.SetInt("LevelNumber", 4);
        Enter(level.Bus);
        Assert.True(level.LevelCompletedPanel.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("UnlockLevel5"));
    }

    [Fact]
    public void ColliderNotTaggedMyBusCompletesNothing()
    {
        PlayerPrefs.SetInt("LevelNumber", 4);
        Enter(level.Male);
        Assert.False(level.LevelCompletedPanel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockLevel5"));
    }

    [Fact]
    public void WinOnLevel15UnlocksNothing()
    {
        // Level 15 has no successor, so none of UnlockLevel2 through UnlockLevel16 is set, though
        // the panel still shows.
        PlayerPrefs.SetInt("LevelNumber", 15);
        Enter(level.Bus);
        Assert.True(level.LevelCompletedPanel.activeSelf);
        Assert.All(Enumerable.Range(2, 15), number => Assert.Equal(0, PlayerPrefs.GetInt("UnlockLevel" + number)));
    }

    [Fact]
    public void NewLevelStartClearsTheFlag()
    {
        TriggerLevelCompleteScript.levelcompleted = true;
        Run(0.1f);
        Assert.False(TriggerLevelCompleteScript.levelcompleted);
    }
}

/*
 * Tests three level-selection scripts, each on bare objects whose fields are set by hand before a
 * frame runs their Start. The checks cover the selection screen's stored choice, panel switch,
 * interstitial and delayed scene request; the loading bar's swap from the unfilled to the filled
 * image; and LevelLock's fourteen locks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectionTests : SceneTest
{
    readonly LevelSelectionScript selection;

    public LevelSelectionTests()
    {
        selection = new GameObject().AddComponent<LevelSelectionScript>();
        selection.LevelSelectionPanel = new GameObject();
        selection.LSLoadingPanel = new GameObject();
        selection.LSLoadingPanel.SetActive(false);
        // One frame runs Start before each test presses buttons.
        Run(0.1f);
    }

    [Fact]
    public void LoadLevelsStoresLevelShowsLoadingAndAsksForItAfterFiveSeconds()
    {
        selection.LoadLevels(3);
        Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber"));
        Assert.False(selection.LevelSelectionPanel.activeSelf);
        Assert.True(selection.LSLoadingPanel.activeSelf);
        Assert.Equal(1, Ads.interstitialsShown);

        // 4.9 seconds is 49 frames, still short of the five-second wait. The next 0.2 seconds
        // bring it to 51 frames, past it.
        Run(4.9f);
        Assert.Null(Host.SceneAsked);
        Run(0.2f);
        Assert.Equal("Level 3", Host.SceneAsked);
    }

    [Fact]
    public void BackAsksForBuildIndexOneAndUnlockAllOpensItsAddress()
    {
        selection.BackButtonClicked();
        // Build index 1 is "Bus Selection" in LevelScene.BuildOrder.
        Assert.Equal(LevelScene.BuildOrder[1], Host.SceneAsked);
        selection.UnlockAllLevels();
        Assert.Equal("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", Host.OpenedURL);
    }
}

public class LevelSelectionLoadingBarTests : SceneTest
{
    [Fact]
    public void EmptyImageFirstThenFullImageAtTheEnd()
    {
        var bar = new GameObject().AddComponent<LevelSelectionLoadingPanelScript>();
        var fill = bar.LSLP_FillProgressBarImage = new GameObject();
        var unfill = bar.LSLP_UnfillProgressBarImage = new GameObject();
        Run(0.1f);
        Assert.False(fill.activeSelf);
        Assert.True(unfill.activeSelf);

        Run(3);
        Assert.True(fill.activeSelf);
        Assert.False(unfill.activeSelf);
    }
}

public class LevelLockTests : SceneTest
{
    readonly LevelLock locks;
    /// <summary>
    /// There are sixteen slots so that the index equals the level number. Slots 0 and 1 stay null,
    /// and Skip(2) leaves them out.
    /// </summary>
    readonly GameObject[] lockFor = new GameObject[16];

    public LevelLockTests()
    {
        locks = new GameObject().AddComponent<LevelLock>();
        for (int level = 2; level <= 15; level++)
        {
            lockFor[level] = new GameObject();
            // Reflection fills the public fields Lock2 to Lock15 by name, so renaming any of them
            // breaks this setup.
            typeof(LevelLock).GetField("Lock" + level).SetValue(locks, lockFor[level]);
        }
    }

    [Fact]
    public void EachLockHidesOnceItsKeyHoldsItsLevel()
    {
        for (int level = 2; level <= 15; level++)
        {
            PlayerPrefs.SetInt("UnlockLevel" + level, level);
            Run(0.1f);
            // After level L is stored, locks 2 to L must be hidden and the rest shown. For
            // example, at L = 4 the expected sequence starts false, false, false, true.
            Assert.Equal(Enumerable.Range(2, 14).Select(n => n > level), lockFor.Skip(2).Select(l => l.activeSelf));
        }
    }

    [Fact]
    public void KeyHoldingAnotherNumberLeavesItsLockShown()
    {
        // A key unlocks only when it holds its own level number, so 2 stored under UnlockLevel3
        // leaves Lock3 shown.
        PlayerPrefs.SetInt("UnlockLevel3", 2);
        Run(0.1f);
        Assert.True(lockFor[3].activeSelf);
    }
}

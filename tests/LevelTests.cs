/*
 * Each test builds a fresh LevelScene in "Level 4" and drives it only through frames, Enter and
 * the scripts' public button methods. It then reads back the bus constraints, the active cameras,
 * object states, timer text, banners and interstitial counts. Timing checks straddle each deadline
 * with one run just short of it and one just past it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs of a level, run on the level's scene as the example builds it.</summary>
public class LevelTests : SceneTest
{
    readonly LevelScene level;

    public LevelTests()
    {
        // The running scene is set before the level is built, so restart is expected to ask for
        // "Level 4".
        Host.RunningScene = "Level 4";
        level = new LevelScene();
    }

    RigidbodyConstraints BusConstraints => level.Bus.GetComponent<Rigidbody>().constraints;
    GameplayScript Gameplay => level.Gameplay.GetComponent<GameplayScript>();
    PauseMenuScript PauseMenu => level.PauseMenuPanel.GetComponent<PauseMenuScript>();

    // Bus start
    [Theory]
    [InlineData(1, "Blue")]
    [InlineData(2, "Yellow")]
    [InlineData(3, "Red")]
    [InlineData(4, "Green")]
    [InlineData(0, "Bus")]
    public void SelectedBusGetsItsMaterial(int selectBus, string material)
    {
        PlayerPrefs.SetInt("selectBus", selectBus);
        // The material is expected after the first frame, so selectBus must be stored before that
        // frame runs.
        Run(0.1f);
        Assert.Equal(material, level.Bus.GetComponent<MeshRenderer>().material.name);
    }

    [Fact]
    public void BusWaitsFrozenFiveSecondsThenDrives()
    {
        // 49 frames stay inside the five-second countdown. The next two frames make 5.1 seconds,
        // when the bus must be free and the main camera on.
        Run(4.9f);
        Assert.Equal(RigidbodyConstraints.FreezeAll, BusConstraints);
        Assert.Equal("PassengerCamera", level.CameraOn);

        Run(0.2f);
        Assert.Equal(RigidbodyConstraints.None, BusConstraints);
        Assert.Equal("RCCMainCamera", level.CameraOn);
    }

    // Camera follow
    [Fact]
    public void CameraTakesTargetXAndZAndKeepsItsHeight()
    {
        level.MapCamera.transform.position = new Vector3(0, 30, 0);
        level.Bus.transform.position = new Vector3(3, 1, 7);
        Run(0.1f);
        Assert.Equal((3f, 30f, 7f), (level.MapCamera.transform.position.x, level.MapCamera.transform.position.y, level.MapCamera.transform.position.z));
    }

    // Drop passengers
    [Fact]
    public void BusAtDropStopWaitsForPassengersTwelveSeconds()
    {
        // Running past the countdown first means the bus starts unfrozen with the main camera on,
        // so the freeze and camera switch checked next come from the drop stop.
        Run(5.1f);
        level.Enter(level.DropStop, level.Bus);
        Assert.Equal(RigidbodyConstraints.FreezeAll, BusConstraints);
        Assert.Equal("PassengerBusStopCamera", level.CameraOn);
        Assert.False(level.ParticleSystemBusStation.activeSelf);
        Assert.True(level.NewMale.GetComponent<Animation>().enabled && level.NewMale2.GetComponent<Animation>().enabled);
        Assert.Equal(0.1f, level.DroppedPassengers.transform.position.x, 3);

        // The Enter frame plus 11.8 seconds makes 11.9 seconds, so the passengers are still shown.
        // Two more frames reach 12.1 seconds.
        Run(11.8f);
        Assert.True(level.NewMale.activeSelf);
        Run(0.2f);
        Assert.False(level.NewMale.activeSelf || level.NewMale2.activeSelf);
        Assert.Equal(RigidbodyConstraints.None, BusConstraints);
        Assert.Equal("RCCMainCamera", level.CameraOn);
    }

    [Fact]
    public void OtherColliderAtDropStopStartsNothing()
    {
        Run(5.1f);
        // Female is not tagged "MyBus", so the drop stop must ignore her.
        level.Enter(level.DropStop, level.Female);
        Assert.False(DropPassengersCubeScript.startWalking);
        Assert.Equal("RCCMainCamera", level.CameraOn);
        Assert.Equal(RigidbodyConstraints.None, BusConstraints);
    }

    // Pick passengers
    [Fact]
    public void WaitingPassengersWalkToCubeAndEachHidesOnlyItself()
    {
        Run(1);
        // Ten frames at one unit per second move the group from x 12 toward the pick cube at x 6,
        // ending at 11.
        Assert.Equal(11, level.WaitingPassengers.transform.position.x, 3);
        Assert.True(level.Female.GetComponent<Animation>().enabled);

        var passengers = new[] { level.Female, level.Male, level.Female2 };
        // NewMale keeps the default tag, so entering with it must hide none of the waiting
        // passengers.
        level.Enter(level.WaitingPassengers, level.NewMale);
        Assert.All(passengers, p => Assert.True(p.activeSelf));
        foreach (var passenger in passengers)
        {
            level.Enter(level.WaitingPassengers, passenger);
            // After each passenger enters, only those after it in the array remain active. For
            // example, once Male has entered, only Female2 is left.
            Assert.Equal(passengers.SkipWhile(p => p != passenger).Skip(1), passengers.Where(p => p.activeSelf));
        }
    }

    // Gameplay controls
    [Fact]
    public void TogglesSwapDriveButtonsAndPauseStopsTheLevel()
    {
        // The first frame runs GameplayScript's Start, which must show forward and gas and hide
        // reverse and brake.
        Run(0.1f);
        var shown = new[] { level.ForwardToggleButton, level.ReverseToggleButton, level.GasButton, level.BrakeButton };
        Assert.Equal(new[] { true, false, true, false }, shown.Select(b => b.activeSelf));
        Gameplay.ForwardToggleButtonClicked();
        Assert.Equal(new[] { false, true, false, true }, shown.Select(b => b.activeSelf));
        Gameplay.BackwardToggleButtonClicked();
        Assert.Equal(new[] { true, false, true, false }, shown.Select(b => b.activeSelf));

        Gameplay.PauseButtonClicked();
        Assert.Equal(0, Time.timeScale);
        Assert.True(level.PauseMenuPanel.activeSelf);
        Assert.DoesNotContain("gamePlay", Ads.nativeBanners);
        // Pausing is expected to show one Heyzap interstitial as well as stopping time.
        Assert.Equal(1, Heyzap.HZInterstitialAd.shown);
    }

    // Pause menu
    [Fact]
    public void PauseMenuHoldsTimeAndResumeRestoresTheLevel()
    {
        Run(0.1f);
        // The panel is activated after the first frame, so its script starts on the next one.
        level.PauseMenuPanel.SetActive(true);
        Run(0.1f);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("pause", Ads.nativeBanners);

        PauseMenu.OnResumeClicked();
        Assert.Equal(1, Time.timeScale);
        Assert.False(level.PauseMenuPanel.activeSelf);
        // Resuming must leave exactly the gameplay banner up, with the pause banner removed.
        Assert.Equal(new[] { "gamePlay" }, Ads.nativeBanners);
    }

    [Fact]
    public void PauseMenuHomeAndRestartAskForTheirScenes()
    {
        PauseMenu.OnHomeClicked();
        Assert.Equal("MainMenu", Host.SceneAsked);
        PauseMenu.OnRestartClicked();
        Assert.Equal("Level 4", Host.SceneAsked);
    }

    // Level timer
    [Fact]
    public void TimerRunsDownWithTimeAndFailsTheLevelOnceAtZero()
    {
        var timeText = level.TimerText.GetComponent<Text>();
        // 25 seconds leaves a fill of 0.75 and "Time : 75.00", which points to a 100-second limit.
        Run(25);
        Assert.Equal(0.75f, level.TimerBar.GetComponent<Image>().fillAmount, 3);
        Assert.Equal("Time : 75.00", timeText.text);
        // A time scale of 0 makes deltaTime 0, so the timer must hold at 75.00.
        Time.timeScale = 0;
        Run(1);
        Assert.Equal("Time : 75.00", timeText.text);

        Time.timeScale = 1;
        // 80 more seconds overruns the 75 left. The text becomes "0.00" without its prefix, the
        // failed panel shows, and exactly one Heyzap interstitial is counted.
        Run(80);
        Assert.Equal("0.00", timeText.text);
        Assert.True(level.LevelFailedPanel.activeSelf);
        Assert.DoesNotContain("gamePlay", Ads.nativeBanners);
        Assert.Equal(1, Heyzap.HZInterstitialAd.shown);
    }
}

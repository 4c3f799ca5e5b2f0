/*
 * Runs the menu behaviours on bare GameObjects and checks what they ask of the host and the ad
 * layer: the loading bar's image swap and scene request, the main menu's pause, panels, banners
 * and buttons, the settings sound and control modes, and a spinner's rotation. Each class assigns
 * the serialized fields by hand, then advances simulated time with Run so start-up and per-frame
 * code execute before any assert.
 */
using UnityEngine;
using Xunit;

public class LoadingBarTests : SceneTest
{
    [Fact]
    public void BarFillsNearTheEndThenAsksForBusSelection()
    {
        // Both image fields are assigned before the first Run, because the state right after 0.1
        // seconds is already checked.
        var bar = new GameObject().AddComponent<LoadingPanelScript>();
        var fill = bar.FillProgressBarImage = new GameObject();
        var unfill = bar.UnfillProgressBarImage = new GameObject();
        Run(0.1f);
        Assert.False(fill.activeSelf);
        Assert.True(unfill.activeSelf);

        // At 1.7 seconds in total the fill image has replaced the unfilled one but no scene is
        // requested yet; the request shows up by 2.2 seconds, so it comes somewhere between those
        // points.
        Run(1.6f);
        Assert.True(fill.activeSelf);
        Assert.False(unfill.activeSelf);
        Assert.Null(Host.SceneAsked);

        Run(0.5f);
        Assert.Equal("Bus Selection", Host.SceneAsked);
    }
}

public class MainMenuTests : SceneTest
{
    readonly MainMenuScript menu;

    /// <summary>
    /// The quit popup and settings panel start hidden so later asserts see only what the button
    /// methods change; one short Run lets the menu's start-up logic execute.
    /// </summary>
    public MainMenuTests()
    {
        menu = new GameObject().AddComponent<MainMenuScript>();
        menu.MainMenuPanel = new GameObject();
        menu.QuitPopupPanel = new GameObject();
        menu.SettingsPanel = new GameObject();
        menu.LoadingPanel = new GameObject();
        menu.QuitPopupPanel.SetActive(false);
        menu.SettingsPanel.SetActive(false);
        Run(0.1f);
    }

    [Fact]
    public void StartsPausedLoadingWithInterstitialForFourSecondsAndPlayAsksForBusSelection()
    {
        // Timescale zero shows the menu pauses the game while loading, with both the main and load
        // native banners requested and one interstitial shown.
        Assert.Equal(0, Time.timeScale);
        Assert.True(menu.LoadingPanel.activeSelf);
        Assert.Equal(new[] { "main", "load" }, Ads.nativeBanners);
        Assert.Equal(1, Ads.interstitialsShown);

        // Four seconds later the loading panel hides and its banner is dropped, while the
        // interstitial count stays at one.
        Run(4);
        Assert.False(menu.LoadingPanel.activeSelf);
        Assert.Equal(new[] { "main" }, Ads.nativeBanners);
        Assert.Equal(1, Ads.interstitialsShown);

        // Play stores 1 under selectBus and then asks for the bus selection scene.
        menu.PlayButton();
        Assert.Equal(1, PlayerPrefs.GetInt("selectBus"));
        Assert.Equal("Bus Selection", Host.SceneAsked);
    }

    [Fact]
    public void SettingsSwapsMenuForSettingsPanel()
    {
        menu.SettingsButton();
        Assert.False(menu.MainMenuPanel.activeSelf);
        Assert.True(menu.SettingsPanel.activeSelf);
    }

    [Fact]
    public void EscapeShowsQuitPopupAndNoQuitRestoresMenu()
    {
        // Holding Escape through a frame swaps the menu for the quit popup and removes the main
        // banner.
        Host.HoldKey(KeyCode.Escape, true);
        Run(0.1f);
        Assert.DoesNotContain("main", Ads.nativeBanners);
        Assert.True(menu.QuitPopupPanel.activeSelf);
        Assert.False(menu.MainMenuPanel.activeSelf);

        Host.HoldKey(KeyCode.Escape, false);
        menu.NoQuitButton();
        Assert.False(menu.QuitPopupPanel.activeSelf);
        Assert.True(menu.MainMenuPanel.activeSelf);
        Assert.Contains("main", Ads.nativeBanners);

        // Yes on the popup asks the host to quit.
        menu.YesQuitButton();
        Assert.True(Host.QuitAsked);
    }

    [Fact]
    public void LinkButtonsOpenTheirAddresses()
    {
        // Each button overwrites the last opened address, so every assert checks only the button
        // just pressed.
        menu.MoreGamesButton();
        Assert.Equal("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", Host.OpenedURL);
        menu.InviteFriendsButton();
        Assert.Equal("https://www.facebook.com", Host.OpenedURL);
        menu.RateUsButton();
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.busdriving", Host.OpenedURL);
        menu.PrivacyPolicyButton();
        Assert.Equal("https://privacy.example/p/privacy-policy.html", Host.OpenedURL);
    }
}

public class SettingsTests : SceneTest
{
    readonly SettingsMenuScript settings;

    public SettingsTests()
    {
        settings = new GameObject().AddComponent<SettingsMenuScript>();
        settings.SettingsPanel = new GameObject();
        settings.MainMenuPanel = new GameObject();
        settings.SoundOnButton = new GameObject();
        settings.SoundOffButton = new GameObject();
        // The mode flags are static and outlive each component, so two are cleared here;
        // ArrowsModeOn is not set, yet the first mode test finds it on after start-up.
        SettingsMenuScript.TiltModeOn = SettingsMenuScript.SteeringModeOn = false;
        Run(0.1f);
    }

    /// <summary>
    /// Reads the three static flags as one tuple so each assert compares them together.
    /// </summary>
    static (bool tilt, bool steering, bool arrows) Modes => (SettingsMenuScript.TiltModeOn, SettingsMenuScript.SteeringModeOn, SettingsMenuScript.ArrowsModeOn);

    /// <summary>
    /// Opens settings, clicks one button, then checks the flags and that the panel closed back to
    /// the main menu.
    /// </summary>
    void Chosen(System.Action click, bool tilt, bool steering, bool arrows)
    {
        settings.SettingsPanel.SetActive(true);
        settings.MainMenuPanel.SetActive(false);
        click();
        Assert.Equal((tilt, steering, arrows), Modes);
        Assert.False(settings.SettingsPanel.activeSelf);
        Assert.True(settings.MainMenuPanel.activeSelf);
    }

    [Fact]
    public void SoundButtonsMuteAndUnmute()
    {
        // The on button mutes to volume 0 and shows the off button; the off button restores volume
        // 1.
        settings.SoundOnButtonClicked();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(settings.SoundOffButton.activeSelf);
        Assert.False(settings.SoundOnButton.activeSelf);

        settings.SoundOffButtonClicked();
        Assert.Equal(1, AudioListener.volume);
        Assert.True(settings.SoundOnButton.activeSelf);
    }

    [Fact]
    public void ArrowsModeAtStartAndEachModeLeavesOnlyItsFlag()
    {
        Assert.Equal((false, false, true), Modes);
        Chosen(settings.TiltModeButtonClicked, true, false, false);
        Chosen(settings.SteeringModeButtonClicked, false, true, false);
        Chosen(settings.ArrowsModeButtonClicked, false, false, true);
        // Cancel changes no flag, leaving arrows mode from the previous step, and still returns to
        // the menu.
        Chosen(settings.CancelButton, false, false, true);
    }

    [Fact]
    public void ChosenModeStaysWhenTheMenuLoadsAgain()
    {
        settings.TiltModeButtonClicked();
        // Clearing the host drops the scene's objects while static flags and PlayerPrefs remain,
        // so the reloaded component keeps tilt mode.
        Host.Clear();
        var reloaded = new GameObject().AddComponent<SettingsMenuScript>();
        reloaded.SoundOnButton = new GameObject();
        reloaded.SoundOffButton = new GameObject();
        Run(0.1f);
        Assert.Equal((true, false, false), Modes);
    }
}

public class RotationTests : SceneTest
{
    [Fact]
    public void TurnsFortyDegreesASecondAboutYWithTimeRunning()
    {
        // Starting from timescale 0, the component restores normal time, and one second gives 40
        // degrees about Y with X untouched.
        Time.timeScale = 0;
        var spinner = new GameObject();
        spinner.AddComponent<RotationScript>();
        Run(1);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(40, spinner.transform.eulerAngles.y, 3);
        Assert.Equal(0, spinner.transform.eulerAngles.x);
    }
}

/*
 * Runs the settings panel: it mutes or unmutes all audio through AudioListener.volume and records
 * one of three control modes in static flags that keep their values across scene loads. Each mode
 * button sets exactly one flag and returns to the main menu panel, as Cancel does.
 */
using UnityEngine;

public class SettingsMenuScript : MonoBehaviour
{
    //Panels
    public GameObject SettingsPanel;
    public GameObject MainMenuPanel;
    public GameObject SoundOnButton;
    public GameObject SoundOffButton;

    //BoolButtons
    public GameObject TiltModeButton;
    public GameObject SteeringModeButton;
    public GameObject ArrowsModeButton;

    //Bool
    public static bool TiltModeOn;
    public static bool SteeringModeOn;
    public static bool ArrowsModeOn;


    // Use this for initialization
    void Start ()
    {
        //Bool: arrows mode until another is chosen; a chosen mode stays when the menu loads again
        ArrowsModeOn = !TiltModeOn && !SteeringModeOn;

        //Audio
        SoundOnButton.SetActive(AudioListener.volume > 0);
        // The two buttons mirror the global volume: any value above 0, such as 0.5, shows the on
        // button, and only exactly 0 shows the off button.
        SoundOffButton.SetActive(AudioListener.volume == 0);
    }
    // Update is called once per frame
    void Update () {}


    //Sound
    public void SoundOnButtonClicked()
    {
        SoundOnButton.SetActive(false);
        SoundOffButton.SetActive(true);

        // The on button is visible while sound plays, so clicking it mutes; AudioListener.volume
        // is global and outlives the scene.
        AudioListener.volume = 0;
    }

    public void SoundOffButtonClicked()
    {
        SoundOnButton.SetActive(true);
        SoundOffButton.SetActive(false);

        AudioListener.volume = 1;
    }

    //Cancel
    public void CancelButton()
    {
        SettingsPanel.SetActive(false);
        MainMenuPanel.SetActive(true);
    }



    //Tilt Mode
    public void TiltModeButtonClicked()
    {
        // Setting all three flags each time keeps them mutually exclusive for whatever reads them.
        TiltModeOn = true;
        SteeringModeOn = false;
        ArrowsModeOn = false;

        SettingsPanel.SetActive(false);
        MainMenuPanel.SetActive(true);
    }

    //Steering Mode
    public void SteeringModeButtonClicked()
    {
        TiltModeOn = false;
        SteeringModeOn = true;
        ArrowsModeOn = false;

        SettingsPanel.SetActive(false);
        MainMenuPanel.SetActive(true);
    }

    //Arrows Mode
    public void ArrowsModeButtonClicked()
    {
        TiltModeOn = false;
        SteeringModeOn = false;
        ArrowsModeOn = true;

        SettingsPanel.SetActive(false);
        MainMenuPanel.SetActive(true);
    }
}

/*
 * Runs the in-level on-screen controls and the pause entry. Start restores normal time, finds the
 * direction toggle and gas/brake buttons by tag and shows the forward/gas pair, then puts up a
 * bottom native banner and starts and fetches a Heyzap interstitial. The toggle handlers swap
 * which pair is visible. Pausing takes the banner down, stops time and opens the pause panel, and
 * PauseMenuScript puts the banner back on resume.
 */
using UnityEngine;

public class GameplayScript : MonoBehaviour
{
    //Toggle
    public GameObject ForwardToggleButton;
    public GameObject ReverseToggleButton;

    //A/Z key
    public GameObject GasButton;
    public GameObject BrakeButton;

    //pause
    public GameObject PauseButton;
    public GameObject PauseMenuPanel;

    //ad
    private bool adBool;


    // Use this for initialization
    void Start ()
    {
        Time.timeScale = 1;
        
        //Toggle Object
        ForwardToggleButton = GameObject.FindGameObjectWithTag("ForwardToggleButton");
        // FindGameObjectWithTag only sees active objects and replaces the Inspector references; if
        // no active object has the tag it returns null and the SetActive calls below throw.
        ReverseToggleButton = GameObject.FindGameObjectWithTag("ReverseToggleButton");

        ForwardToggleButton.SetActive(true);
        ReverseToggleButton.SetActive(false);


        //A/Z key
        GasButton = GameObject.FindGameObjectWithTag("GasButton");
        BrakeButton = GameObject.FindGameObjectWithTag("BrakeButton");

        GasButton.SetActive(true);
        BrakeButton.SetActive(false);

        //ad
        adBool = true;

        //BottomNative
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.BOTTOM_CENTER, 0, "ADMOB_NATIVE_GAMEPLAY_UNIT_ID", "gamePlay");

        //heyzap
        //initializing
        Heyzap.HeyzapAds.Start("HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);

        //loading
        Heyzap.HZInterstitialAd.Fetch();
    }
	
	// Update is called once per frame
	void Update ()
    {
        
    }

    //Toggle Button
    public void ForwardToggleButtonClicked()
    {
        ForwardToggleButton.SetActive(false);
        ReverseToggleButton.SetActive(true);

        GasButton.SetActive(false);
        BrakeButton.SetActive(true);
    }

    //Toggle Button
    public void BackwardToggleButtonClicked()
    {
        ForwardToggleButton.SetActive(true);
        ReverseToggleButton.SetActive(false);

        GasButton.SetActive(true);
        BrakeButton.SetActive(false);
    }

    public void PauseButtonClicked()
    {
        admob.Admob.Instance().removeNativeBanner("gamePlay");
        // At time scale 0 physics and scaled timers such as TimerScript's stop, while Update and
        // UI events still run.
        Time.timeScale = 0;
        PauseMenuPanel.SetActive(true);

        if (adBool == true)
        {
            Heyzap.HZInterstitialAd.Show();
        }
    }
}

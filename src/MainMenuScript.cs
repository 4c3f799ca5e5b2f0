using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu: pauses time, shows two native banners and an interstitial, and handles the quit
/// popup.
/// </summary>
public class MainMenuScript : MonoBehaviour
{
    //Panels
    public GameObject MainMenuPanel;
    public GameObject QuitPopupPanel;
    public GameObject SettingsPanel;
    public GameObject LoadingPanel;

    //time
    private float timer;

    //interstitial
    private bool adBool;


    // Use this for initialization
    void Start ()
    {
        // Zero time scale still lets Update run, and the timer counts unscaled time; menus here rely
        // on button events, not physics.
        Time.timeScale = 0;

        //time: the loading panel and the interstitial for the first 4 seconds
        timer = 4;
        adBool = true;

        //admob
        admob.Admob.Instance().initAdmob("", "ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();

        //native
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(300, 360), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_MENU_UNIT_ID", "main");
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(300, 360), admob.AdPosition.TOP_LEFT, 0, "ADMOB_MENU_UNIT_ID", "load");
    }
	
	// Update is called once per frame
	void Update ()
    {        
        // Once the timer runs out, the loading panel hides and the "load" banner is removed.
        timer -= Time.unscaledDeltaTime;

        //ad
        if (timer > 0)
        {
            //loading
            LoadingPanel.SetActive(true);

            //interstitial ad
            if (adBool == true)
            {
                if (admob.Admob.Instance().isInterstitialReady() == true)
                {
                    admob.Admob.Instance().showInterstitial();
                    adBool = false;
                }
                    
            }
        }

        //time
        if (timer <= 0)
        {
            LoadingPanel.SetActive(false);
            admob.Admob.Instance().removeNativeBanner("load");
        }

        //Menu Panel
        if (Input.GetKey(KeyCode.Escape))
        {
            admob.Admob.Instance().removeNativeBanner("main");
            MainMenuPanel.SetActive(false);
            SettingsPanel.SetActive(false);
            QuitPopupPanel.SetActive(true);
        } 
    }

    //Play
    public void PlayButton()
    {
        admob.Admob.Instance().removeNativeBanner("main");
        MainMenuPanel.SetActive(true);
        LoadingPanel.SetActive(true);
        // Resets the chosen bus to 1, which BusWait shows as blue.
        PlayerPrefs.SetInt("selectBus", 1);           
        SceneManager.LoadScene("Bus Selection");
    }

    //More Games
    public void MoreGamesButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }

    //Invite Friends
    public void InviteFriendsButton()
    {
        Application.OpenURL("https://www.facebook.com");
    }

    //Settings Menu
    public void SettingsButton()
    {
        MainMenuPanel.SetActive(false);
        SettingsPanel.SetActive(true);
    }

    //Rate Us
    public void RateUsButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.busdriving");
    }

    //Privacy Policy
    public void PrivacyPolicyButton()
    {
        Application.OpenURL("https://privacy.example/p/privacy-policy.html");
    }

    //Yes Quit
    public void YesQuitButton()
    {
        Application.Quit();
    }

    //No Quit
    public void NoQuitButton()
    {
        // Re-shows the "main" banner that the Escape handler removed.
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(300, 360), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_MENU_UNIT_ID", "main");
        QuitPopupPanel.SetActive(false);
        MainMenuPanel.SetActive(true);
    }
}

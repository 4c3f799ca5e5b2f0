/*
 * Drives the level-failed screen in the same way: time is set back to 1, an admob interstitial is
 * loaded and a "failed" native banner shown. Update shows the interstitial on the first frame it
 * reports ready, then stops checking. Rate Us opens the store page, while Home and Restart change
 * scene; all three remove the banners afterwards.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelFailedScript : MonoBehaviour
{
    public GameObject RateUsButton;
    public GameObject HomeButton;
    public GameObject RestartButton;
    public GameObject LevelFailedPanel;
    public GameObject MainMenuPanel;

    //interstitial
    private bool adBool;

    // Use this for initialization
    void Start ()
    {
        // Time.timeScale persists across scene loads, so this resets any zero left from a paused
        // scene.
        Time.timeScale = 1;

        //interstitial ad
        adBool = true;
        admob.Admob.Instance().initAdmob("", "ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();

        //native ad
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(300, 360), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_MENU_UNIT_ID", "failed");
    }
	
	// Update is called once per frame
	void Update ()
    {
        //ad
        if(adBool == true)
        {
            if(admob.Admob.Instance().isInterstitialReady() == true)
            {
                admob.Admob.Instance().showInterstitial();
                adBool = false;
            }            
        }
    }


    public void OnRateUsClicked()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.busdriving");
        admob.Admob.Instance().removeNativeBanner("failed");
        admob.Admob.Instance().removeNativeBanner("failed2");
    }

    public void OnHomeClicked()
    {
        SceneManager.LoadScene("MainMenu");
        admob.Admob.Instance().removeNativeBanner("failed");
        admob.Admob.Instance().removeNativeBanner("failed2");
    }

    public void OnRestartClicked()
    {
        // Application.LoadLevel with loadedLevel reloads the current scene by build index, running
        // this Start again with a fresh adBool.
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
        admob.Admob.Instance().removeNativeBanner("failed");
        admob.Admob.Instance().removeNativeBanner("failed2");
    }
}

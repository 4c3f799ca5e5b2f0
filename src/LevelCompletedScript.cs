/*
 * Drives the level-completed screen: on start it resets time to normal, loads an admob
 * interstitial and shows a "completed" native banner. Update polls the interstitial until it is
 * ready and shows it once. The Next, Home and Restart handlers each load a scene and then remove
 * the screen's banners.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelCompletedScript : MonoBehaviour
{
    //hope to add new level
    public GameObject NextButton;
    public GameObject HomeButton;
    public GameObject RestartButton;

    //interstitial
    private bool adBool;

    // Use this for initialization
    void Start ()
    {
        Time.timeScale = 1;

        //interstitial ad
        adBool = true;
        admob.Admob.Instance().initAdmob("", "ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();

        //native ad
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(300, 360), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_MENU_UNIT_ID", "completed");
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
                // Clearing adBool stops the polling, so the interstitial appears at most once per
                // visit to this screen.
                adBool = false;
            }            
        }
    }


    public void OnNextClicked()
    {
        SceneManager.LoadScene("Level Selection");
        // LoadScene does not finish until later in the frame, so these removals still run after
        // the load call.
        admob.Admob.Instance().removeNativeBanner("completed");
        admob.Admob.Instance().removeNativeBanner("completed2");
    }

    public void OnHomeClicked()
    {
        SceneManager.LoadScene("MainMenu");
        admob.Admob.Instance().removeNativeBanner("completed");
        admob.Admob.Instance().removeNativeBanner("completed2");
    }

    public void OnRestartClicked()
    {
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
        admob.Admob.Instance().removeNativeBanner("completed");
        admob.Admob.Instance().removeNativeBanner("completed2");
    }
}

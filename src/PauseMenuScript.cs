/*
 * Runs the pause menu: on start it stops time, loads an admob interstitial and shows a "pause"
 * native banner, and Update shows the interstitial once it is ready. Resume undoes
 * GameplayScript.PauseButtonClicked by restoring the gameplay banner and time scale and hiding the
 * panel, while Home and Restart load a scene directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuScript : MonoBehaviour
{
    public GameObject ResumeButton;
    public GameObject HomeButton;
    public GameObject RestartButton;

    public GameObject PauseMenuPanel;
    public GameObject MainMenuPanel;

    //interstitial
    private bool adBool;

    // Use this for initialization
    void Start ()
    {
        // Start runs only once for this component, so the interstitial load and adBool reset
        // happen once; later pauses rely on GameplayScript.PauseButtonClicked for the zero time
        // scale.
        Time.timeScale = 0;

        //interstitial
        adBool = true;
        admob.Admob.Instance().initAdmob("", "ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();

        //native ad
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(300, 360), admob.AdPosition.TOP_RIGHT, 0, "ADMOB_MENU_UNIT_ID", "pause");
    }
	
	// Update is called once per frame
	void Update ()
    {
        //ad
        if (adBool == true)
        {
            if(admob.Admob.Instance().isInterstitialReady() == true)
            {
                admob.Admob.Instance().showInterstitial();
                adBool = false;
            }           
        }
    }


    public void OnResumeClicked()
    {
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.BOTTOM_CENTER, 0, "ADMOB_NATIVE_GAMEPLAY_UNIT_ID", "gamePlay");
        Time.timeScale = 1;
        PauseMenuPanel.SetActive(false);
        admob.Admob.Instance().removeNativeBanner("pause");
        admob.Admob.Instance().removeNativeBanner("pause2");
    }

    public void OnHomeClicked()
    {
        // Time.timeScale stays 0 into the next scene until a Start there, such as
        // GameplayScript's, sets it.
        SceneManager.LoadScene("MainMenu");
    }

    public void OnRestartClicked()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}

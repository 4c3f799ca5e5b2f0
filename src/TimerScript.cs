/*
 * Counts a 100-second level timer down in scaled time, draining TimerBarImage and a text readout.
 * On reaching zero it shows the level failed panel and, once, removes the gameplay banner and
 * shows a Heyzap interstitial fetched at start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TimerScript : MonoBehaviour
{
    //Timer bar image
    public Image TimerBarImage;

    //time
    private float time;
    private float timeAmount = 100;

    //time testing
    public Text timeText;

    //LevelFailed
    public GameObject LevelFailedPanel;


    //interstitial
    private bool adBool;

    // Use this for initialization
    void Start ()
    {
        TimerBarImage.GetComponent<Image>();
        time = timeAmount;

        //interstitial
        adBool = true;

        //initializing
        Heyzap.HeyzapAds.Start("HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);

        //loading
        Heyzap.HZInterstitialAd.Fetch();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (time > 0)
        {
            time -= Time.deltaTime;
            // fillAmount is the fraction left: with 25 seconds remaining it is 25 / 100 = 0.25,
            // and a zero time scale freezes the bar.
            TimerBarImage.fillAmount = time / timeAmount;
            timeText.text = "Time : " + time.ToString("F");
        }

        if (time <= 0)
        {
            timeText.text = "0.00";
            LevelFailedPanel.SetActive(true);

            if(adBool == true)
            {
                admob.Admob.Instance().removeNativeBanner("gamePlay");
                Heyzap.HZInterstitialAd.Show();
                // The panel is activated again every frame, but adBool limits the ad calls to one.
                adBool = false;
            }             
        }
    }
}

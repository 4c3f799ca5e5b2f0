/*
 * Handles the level selection screen: Start loads an admob interstitial, and a level button calls
 * LoadLevels, which shows the interstitial if it is already ready, swaps to the loading panel,
 * saves the level number and loads scene "Level N" after five seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionScript : MonoBehaviour
{
    //Levels Panel
    public GameObject LevelSelectionPanel;
    public GameObject LSLoadingPanel;
    public GameObject BackButton;


    // Use this for initialization
    void Start ()
    {
        //interstitial ad
        admob.Admob.Instance().initAdmob("", "ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();
    }	
	// Update is called once per frame
	void Update ()
    {
    }

    //load
    IEnumerator Load (int lvlNum)
    {
        // WaitForSeconds counts scaled time, so the scene only loads while Time.timeScale is above
        // 0; with 7 the scene loaded is "Level 7".
        yield return new WaitForSeconds(5);

        Application.LoadLevel("Level " + lvlNum);

        yield return null;
    }

    //Levels
    public void LoadLevels(int levelNumber)
    {
        //interstitial
        if (admob.Admob.Instance().isInterstitialReady() == true)
        {
            admob.Admob.Instance().showInterstitial();
        }

        LevelSelectionPanel.SetActive(false);
        LSLoadingPanel.SetActive(true);

        // LevelUnlock reads LevelNumber after a level is completed to decide which next level to
        // unlock.
        PlayerPrefs.SetInt("LevelNumber", levelNumber);

        LSLoadingPanel.SetActive(true);
        StartCoroutine(Load(levelNumber));
    }

    //Unlock all levels
    public void UnlockAllLevels()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }

    //schoolbus selection
    public void BackButtonClicked()
    {
        Application.LoadLevel(1);
    }
}

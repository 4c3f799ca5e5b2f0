/*
 * Hides lock objects for levels the player has unlocked. Every frame it reads the saved keys
 * UnlockLevel2 through UnlockLevel15 and deactivates the matching Lock object when a key holds its
 * own level number, the value LevelUnlock writes when the level before it is completed. Nothing
 * here shows a lock again, and a missing key reads as 0, so that level's lock stays.
 */
using UnityEngine;

public class LevelLock : MonoBehaviour
{
    //GameObject
    public GameObject Lock2;
    public GameObject Lock3;
    public GameObject Lock4;
    public GameObject Lock5;
    public GameObject Lock6;
    public GameObject Lock7;
    public GameObject Lock8;
    public GameObject Lock9;
    public GameObject Lock10;
    public GameObject Lock11;
    public GameObject Lock12;
    public GameObject Lock13;
    public GameObject Lock14;
    public GameObject Lock15;


    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {
        //Lock
        if (PlayerPrefs.GetInt("UnlockLevel2") == 2)
        {
            // Example: finishing level 1 stores UnlockLevel2 = 2, so this check passes and Lock2
            // turns off; any other stored value keeps it. Checking in Update rather than Start
            // also picks up a key written while this scene is open.
            Lock2.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel3") == 3)
        {
            Lock3.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel4") == 4)
        {
            Lock4.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel5") == 5)
        {
            Lock5.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel6") == 6)
        {
            Lock6.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel7") == 7)
        {
            Lock7.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel8") == 8)
        {
            Lock8.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel9") == 9)
        {
            Lock9.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel10") == 10)
        {
            Lock10.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel11") == 11)
        {
            Lock11.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel12") == 12)
        {
            Lock12.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel13") == 13)
        {
            Lock13.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel14") == 14)
        {
            Lock14.SetActive(false);
        }

        if (PlayerPrefs.GetInt("UnlockLevel15") == 15)
        {
            Lock15.SetActive(false);
        }
    }
}

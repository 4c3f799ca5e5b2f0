/*
 * Turns a completed level into a saved unlock for the next one. Each frame, while the static
 * TriggerLevelCompleteScript.levelcompleted flag is set, it reads LevelNumber, which
 * LevelSelectionScript.LoadLevels stores when a level starts. It then writes UnlockLevel(N+1) with
 * the value N+1 that LevelLock checks, and clears the flag so the write happens once per
 * completion.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelUnlock : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
    }

    // Update is called once per frame
    void Update ()
    {

        //New Level Unlocked
        if (TriggerLevelCompleteScript.levelcompleted == true)
        {

            // Only one branch can match because LevelNumber is the same in every test; the flag is
            // cleared inside the branch, so the later tests still read the key but find no match.
            // Example: LevelNumber 3 writes UnlockLevel4 = 4 and clears the flag.
            if (PlayerPrefs.GetInt("LevelNumber") == 1)
            {
                // PlayerPrefs.SetInt saves in memory; the value reaches disk when the application
                // quits normally or PlayerPrefs.Save is called.
                PlayerPrefs.SetInt("UnlockLevel2", 2);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                PlayerPrefs.SetInt("UnlockLevel3", 3);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 3)
            {
                PlayerPrefs.SetInt("UnlockLevel4", 4);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 4)
            {
                PlayerPrefs.SetInt("UnlockLevel5", 5);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 5)
            {
                PlayerPrefs.SetInt("UnlockLevel6", 6);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 6)
            {
                PlayerPrefs.SetInt("UnlockLevel7", 7);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {
                PlayerPrefs.SetInt("UnlockLevel8", 8);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 8)
            {
                PlayerPrefs.SetInt("UnlockLevel9", 9);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 9)
            {
                PlayerPrefs.SetInt("UnlockLevel10", 10);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                PlayerPrefs.SetInt("UnlockLevel11", 11);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 11)
            {
                PlayerPrefs.SetInt("UnlockLevel12", 12);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 12)
            {
                PlayerPrefs.SetInt("UnlockLevel13", 13);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 13)
            {
                PlayerPrefs.SetInt("UnlockLevel14", 14);
                TriggerLevelCompleteScript.levelcompleted = false;
            }

            if (PlayerPrefs.GetInt("LevelNumber") == 14)
            {
                // LevelNumber 15, or a value outside 1 to 14, matches no branch, so nothing is
                // written and the flag stays set.
                PlayerPrefs.SetInt("UnlockLevel15", 15);
                TriggerLevelCompleteScript.levelcompleted = false;
            }
        }
    }
}

using UnityEngine;

/// <summary>
/// Trigger at a level's finish: when the bus enters, it reports the win to LevelUnlock and shows the
/// level completed panel.
/// </summary>
public class TriggerLevelCompleteScript : MonoBehaviour
{
    //level completed panel
    public GameObject LevelCompletedPanel;

    //level completed bool, read and cleared by LevelUnlock
    public static bool levelcompleted;


    // Use this for initialization
    void Start ()
    {
        // Static flag shared with LevelUnlock; reset here so a win on level 15, which LevelUnlock
        // leaves set, does not unlock a level as soon as the next level starts.
        levelcompleted = false;
    }

    void OnTriggerEnter (Collider col)
    {
        if(col.gameObject.tag == "MyBus")
        {
            levelcompleted = true;

            LevelCompletedPanel.SetActive(true);
            admob.Admob.Instance().removeNativeBanner("gamePlay");
        }
    }
}

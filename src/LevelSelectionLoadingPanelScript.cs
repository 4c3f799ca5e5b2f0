/*
 * Shows an unfilled progress bar and then a filled one, driven by a countdown from 4 in scaled
 * time.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionLoadingPanelScript : MonoBehaviour
{
    //FillProgressBarImage
    public GameObject LSLP_FillProgressBarImage;
    public GameObject LSLP_UnfillProgressBarImage;
    public float LSLP_counter;


    // Use this for initialization
    void Start ()
    {
        //FillProgressBarImage
        LSLP_counter = 4;
        LSLP_FillProgressBarImage.SetActive(false);
        LSLP_UnfillProgressBarImage.SetActive(true);
    }
	
	// Update is called once per frame
	void Update ()
    {
        LSLP_counter -= Time.deltaTime;

        //FillProgressBarImage animation
        if (LSLP_counter > 1)
        {
            Debug.Log("working......");
            // While the counter is above 1 a frame subtracts Time.deltaTime twice, so from 4 it
            // reaches 1 after about 1.5 seconds; between 1 and 0 it also drops twice per frame,
            // giving about half a second with the filled image.
            LSLP_counter -= Time.deltaTime;

            LSLP_FillProgressBarImage.SetActive(false);
            LSLP_UnfillProgressBarImage.SetActive(true);
        }

        if (LSLP_counter <= 1 && LSLP_counter >= 0)
        {
            LSLP_counter -= Time.deltaTime;

            LSLP_UnfillProgressBarImage.SetActive(false);
            // Below 0 neither branch runs, so the filled image stays shown.
            LSLP_FillProgressBarImage.SetActive(true);
        }
    }
}

/*
 * Shows an unfilled then a filled progress bar over a countdown from 4, then loads the "Bus
 * Selection" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingPanelScript : MonoBehaviour
{
    //FillProgressBarImage
    public GameObject FillProgressBarImage;
    public GameObject UnfillProgressBarImage;
    public float counter;


    // Use this for initialization
    void Start ()
    {
        //FillProgressBarImage
        counter = 4;
        FillProgressBarImage.SetActive(false);
        UnfillProgressBarImage.SetActive(true);
    }
	
	// Update is called once per frame
	void Update ()
    {
        counter -= Time.deltaTime;

        //FillProgressBarImage animation
        if (counter > 1)
        {
            Debug.Log("working......");
            // Each frame above 1 subtracts Time.deltaTime twice, so the unfilled image shows for
            // about 1.5 seconds of scaled time.
            counter -= Time.deltaTime;

            FillProgressBarImage.SetActive(false);
            UnfillProgressBarImage.SetActive(true);
        }

        if (counter <= 1 && counter > 0)
        {
            counter -= Time.deltaTime;
            UnfillProgressBarImage.SetActive(false);
            FillProgressBarImage.SetActive(true);
        }

        //Next Scene i.e. SchoolBusSelection
        if (counter <= 0)
        {            
            // Unlike the level selection panel's version, which tests counter >= 0, the fill
            // branch here stops above 0 and this load takes over.
            SceneManager.LoadScene("Bus Selection");
        }     
    }
}

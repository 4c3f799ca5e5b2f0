/*
 * Holds the player's bus still for a short start delay, then hands control to the driving camera.
 * Start tints MyBus from the saved selectBus number and resets countdown; Update counts down in
 * scaled time, keeping this object's Rigidbody frozen and the passenger camera showing until the
 * delay ends, then releases the body and switches to RCCMainCamera once.
 */
using UnityEngine;

public class BusWait : MonoBehaviour
{
    //buses
    public GameObject MyBus;

    //settings panel
    public GameObject SettingsPanel;

    //countdown
    public float countdown; //to wait before lvl start

    //exit from car to drop passengers
    public GameObject PassengerCamera;
    public GameObject RCCMainCamera;
    public GameObject PassengerBusStopCamera;

    //changing bus material
    public Material BusMaterialRed;
    public Material BusMaterialYellow;
    public Material BusMaterialGreen;
    public Material BusMaterialBlue;

    //counter
    private float counter;

    // Use this for initialization
    void Start ()
    {
        //change bus
        if (PlayerPrefs.GetInt("selectBus") == 1)
        {
            // selectBus 1 is what MainMenuScript.PlayButton stores. A value outside 1 to 4, or a
            // missing key read as 0, leaves the mesh's own material.
            MyBus.GetComponent<MeshRenderer>().material = BusMaterialBlue;
        }

        //Yellow
        if (PlayerPrefs.GetInt("selectBus") == 2)
        {
            MyBus.GetComponent<MeshRenderer>().material = BusMaterialYellow;
        }

        //Red
        if (PlayerPrefs.GetInt("selectBus") == 3)
        {
            MyBus.GetComponent<MeshRenderer>().material = BusMaterialRed;
        }
        if (PlayerPrefs.GetInt("selectBus") == 4)
        {
            MyBus.GetComponent<MeshRenderer>().material = BusMaterialGreen;
        }

        counter = 0;
        // Overwrites any countdown set in the Inspector, so the start delay is 5 seconds of scaled
        // time.
        countdown = 5;
    }
	
	// Update is called once per frame
	public void Update ()
    {
        countdown -= Time.deltaTime;

        //level start counter
        if (countdown > 0)
        {
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

            RCCMainCamera.SetActive(false);
            PassengerBusStopCamera.SetActive(false);
            PassengerCamera.SetActive(true);
        }
        else if (countdown <= 0 && counter == 0)
        {
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

            PassengerCamera.SetActive(false);
            PassengerBusStopCamera.SetActive(false);
            RCCMainCamera.SetActive(true);
            // counter limits this branch to a single frame, so later frames leave the cameras and
            // constraints alone for DropPassengersCubeScript and Movement to switch.
            counter++;
        }
    }
}

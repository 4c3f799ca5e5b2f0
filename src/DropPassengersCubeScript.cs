using UnityEngine;

/// <summary>
/// Trigger at a stop: when the bus enters, it freezes the bus and switches to the stop camera so
/// passengers can walk.
/// </summary>
public class DropPassengersCubeScript : MonoBehaviour
{
    //1 NewMale
    public GameObject NewMale;
    public GameObject NewMale2;

    //exit from car to pick passengers
    public GameObject PassengerCamera;
    public GameObject RCCMainCamera;
    public GameObject PassengerBusStopCamera;

    //Particles
    public GameObject ParticleSystemBusStation;

    //freeze bus position
    public GameObject bus;

    //driop passengers cube
    public Transform DropPassengersCube;
    public float speed;

    //drop passengers bool, to make NewMale walk
    public static bool startWalking;


    // Use this for initialization
    void Start ()
    {
        // Static flag shared with Movement; reset here so a reloaded scene does not start with
        // passengers already walking.
        startWalking = false;

        speed = 2;
	}
	
	// Update is called once per frame
	void Update ()
    {
    }

    void OnTriggerEnter (Collider col)
    {
        if(col.gameObject.tag == "MyBus")
        {
            startWalking = true;

            PassengerBusStopCamera.SetActive(true);

            //particles
            ParticleSystemBusStation.SetActive(false);

            // Freezes whichever collider tagged MyBus entered, not the bus field.
            col.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            RCCMainCamera.SetActive(false);
            PassengerCamera.SetActive(false);
        }        
    }
}

/*
 * Moves this object toward PickPassengersCube at speed units per second with the three passengers
 * animating, and hides each passenger as its tagged collider enters this trigger.
 */
using UnityEngine;

public class PickPassengerCubeScript : MonoBehaviour
{
    //target
    public Transform PickPassengersCube;

    public GameObject MyBus;

    //passengers
    public GameObject Female;
    public GameObject Male;
    public GameObject Female2;

    //complete
    public float speed;



    // Use this for initialization
    void Start ()
    {
        // Overrides the Inspector value; with speed 1 and a 10-unit gap the target is reached in
        // about 10 seconds.
        speed = 1;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Animations are enabled every frame with no condition, so they play from the first frame.
        Female.GetComponent<Animation>().enabled = true;
        Female2.GetComponent<Animation>().enabled = true;
        Male.GetComponent<Animation>().enabled = true;

        transform.position = Vector3.MoveTowards(transform.position, PickPassengersCube.position, speed * Time.deltaTime);
        transform.LookAt(PickPassengersCube);



    }

    public void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Female")
        {
            Female.SetActive(false);
        }

        if (col.gameObject.tag == "Male")
        {
            Male.SetActive(false);
        }

        if (col.gameObject.tag == "Female2")
        {
            Female2.SetActive(false);
        }
    }
}

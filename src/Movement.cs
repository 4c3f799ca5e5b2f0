/*
 * Walks the dropped-off passengers to PickPassengersCube once DropPassengersCubeScript signals the
 * bus has arrived, then returns control to the driver. Start clears the shared static startWalking
 * flag and stops the animations. While the flag is set, Update plays them, moves this object
 * toward the target at 1 unit per second and starts busUnfreeze, which after 12 seconds hides the
 * passengers, releases the bus and restores the driving camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Movement : MonoBehaviour
{
    //target
    public Transform PickPassengersCube;

    //2 NewMale
    public GameObject NewMale;
    public GameObject NewMale2;

    //game objects
    public GameObject bus;

    //exit from car to pick passengers
    public GameObject PassengerCamera;
    public GameObject RCCMainCamera;
    public GameObject PassengerBusStopCamera;

    //Particles
    public GameObject ParticleSystemBusStation;
    
    
    // Use this for initialization
    void Start ()
    {
        // Static fields survive scene loads, so resetting here keeps a flag left true from an
        // earlier level from starting the walk at once.
        DropPassengersCubeScript.startWalking = false;

        NewMale.GetComponent<Animation>().enabled = false;
        NewMale2.GetComponent<Animation>().enabled = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (DropPassengersCubeScript.startWalking == true)
        {
            NewMale.GetComponent<Animation>().enabled = true;
            NewMale2.GetComponent<Animation>().enabled = true;

            transform.position = Vector3.MoveTowards(transform.position, PickPassengersCube.position, 1 * Time.deltaTime);
            transform.LookAt(PickPassengersCube);

            StartCoroutine(busUnfreeze());
        }
    }

    IEnumerator busUnfreeze()
    {
        yield return new WaitForSeconds(12);
        NewMale.SetActive(false);
        NewMale2.SetActive(false);
        bus.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        ParticleSystemBusStation.SetActive(false);

        //exit from car to pick passengers
        PassengerCamera.SetActive(false);
        PassengerBusStopCamera.SetActive(false);
        RCCMainCamera.SetActive(true);

        yield return null;
    }
}

using UnityEngine;

/// <summary>
/// Spins its object about Y at 40 degrees per second.
/// </summary>
public class RotationScript : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
        // Time scale must be 1, else deltaTime is zero and nothing turns.
        Time.timeScale = 1;
    }
	
	// Update is called once per frame
	void Update ()
    {
        //rotating object
        transform.Rotate(new Vector3(0, Time.deltaTime * 40, 0));
    }
}

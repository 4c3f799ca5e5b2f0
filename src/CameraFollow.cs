using UnityEngine;

/// <summary>
/// Tracks the target on X and Z only, keeping the camera's own height.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    //target
    public Transform target;
    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {

    }

    /// <summary>
    /// LateUpdate runs after the target has moved this frame, so the camera never lags one frame
    /// behind.
    /// </summary>
    void LateUpdate()
    {
        transform.position = new Vector3(target.position.x, transform.position.y, target.position.z);
    }
}

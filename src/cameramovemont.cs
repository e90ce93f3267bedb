/*
 * Orbits this object around lookAt at a fixed distance of 10, steered by the mouse. Update adds
 * the mouse axes to yaw and pitch, clamping pitch to 0–50 degrees; LateUpdate then places the
 * camera and aims it at lookAt.
 */
using UnityEngine;

public class cameramovemont : MonoBehaviour {

    public Transform lookAt;
    public Transform camTransform;

    private Camera cam;

    private float distance = 10.0f;
    private float CurrentX = 0.0f;
    private float CurrentY = 0.0f;
    private float SensitivityX = 4.0f;
    private float SensitivityY = 1.0f;

    private const float Y_ANGLE_MIN = 0.0f;
    private const float Y_ANGLE_MAX = 50.0f;


    // Use this for initialization
    void Start () {
        camTransform = transform;
        cam = Camera.main;
	}
	
	void Update ()
    {
        CurrentX += Input.GetAxis("Mouse X");
        CurrentY += Input.GetAxis("Mouse Y");

        CurrentY = Mathf.Clamp(CurrentY, Y_ANGLE_MIN, Y_ANGLE_MAX);
	}
    private void LateUpdate()
    {
        Vector3 dir = new Vector3(0, 0, -distance);
        Quaternion rotation = Quaternion.Euler(CurrentY, CurrentX, 0);
        // With both angles at 0 the camera sits 10 units behind lookAt along -Z.
        camTransform.position = lookAt.position + rotation * dir;
        camTransform.LookAt(lookAt.position);
    }
}

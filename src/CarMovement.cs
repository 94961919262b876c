/*
 * Drives a networked rigidbody vehicle from keyboard input for the local player only, disabling
 * the camera on other instances. Trigger callbacks set a grounded flag that gates throttle,
 * braking, speed capping and steering.
 */
using UnityEngine;
using UnityEngine.Networking;

public partial class CarMovement : NetworkBehaviour
{
    public Camera cam;
    public float speed = 0.5f;
    public float maxSpeed = 20;
    public float brakeSpeed = 0.1f;
    Rigidbody rb;
    bool isGrounded;
    float rotSpeed;

    void Start ()
	{
        rb = GetComponent<Rigidbody>();
	}
	
	void Update ()
	{
        if (isLocalPlayer == false)
        {
            cam.enabled = false;
            return;
        }
        if (isGrounded)
        {
            // Above maxSpeed, velocity eases toward zero by brakeSpeed each frame instead of
            // clamping; with brakeSpeed 0.1, a speed of 25 becomes 22.5.
            if (rb.velocity.magnitude > maxSpeed)
            {
                rb.velocity = Vector3.Lerp(rb.velocity, Vector3.zero, brakeSpeed);
            }
            if (Input.GetKey(KeyCode.W))
            {
                rb.velocity += transform.forward * speed;
            }
            if (Input.GetKey(KeyCode.S))
            {
                rb.velocity += -transform.forward * speed;
            }
            // rotSpeed eases toward 1 when moving faster than 0.1 and toward 0 when nearly
            // stopped, so turning fades in and out.
            if (rb.velocity.magnitude > 0.1)
            {
                rotSpeed = Mathf.Lerp(rotSpeed, 1, 0.1f);
                transform.Rotate(new Vector3(0, Input.GetAxis("Horizontal") * rotSpeed));
            }
            else
            {
                rotSpeed = Mathf.Lerp(rotSpeed, 0, 0.1f);
                transform.Rotate(new Vector3(0, Input.GetAxis("Horizontal") * rotSpeed));
            }
            if (Input.GetKey(KeyCode.Space))
            {
                rb.velocity = Vector3.Lerp(rb.velocity, Vector3.zero, brakeSpeed);
            }
        }

        // Flipping upright works even in the air; the one-unit lift uses the new up vector after
        // rotation resets.
        if (Input.GetKeyUp(KeyCode.R))
        {
            transform.rotation = new Quaternion(0, 0, 0, 1);
            transform.position = transform.position + transform.up;
            rb.velocity = Vector3.zero;
            rb.angularVelocity = Vector3.zero;
        }
    }
    /// <summary>
    /// Contact with any trigger counts as grounded, and leaving any trigger clears the flag.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        isGrounded = true;
    }
    void OnTriggerExit(Collider other)
    {
        isGrounded = false;
    }
}

/*
 * Drives a networked car for the local player: keyboard input changes the rigidbody's velocity and
 * yaw while collision contacts say it is grounded, and R resets it. Other instances turn off their
 * camera.
 */
using UnityEngine;
using UnityEngine.Networking;

public partial class CarMovement : NetworkBehaviour
{
    public float speed = 30, maxSpeed = 20, brakeSpeed = 0.1f;
    public Camera cam;
    Rigidbody rb;
    bool isGrounded;
    int contacts;

    // Start is called before the first frame update
    void Start()
    {
    	rb = this.GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {

        if (isLocalPlayer == false)
        {
            cam.enabled = false;
            return;
        }


        //Car Movement if you're on the ground
        if (isGrounded == true)
        {
            // Above maxSpeed, each frame pulls velocity toward zero by brakeSpeed; with the
            // default 0.1, 30 becomes 27.
            if (rb.velocity.magnitude > maxSpeed)
            {
                rb.velocity = Vector3.Lerp(rb.velocity, new Vector3(0, 0, 0), brakeSpeed);
            }

            if (Input.GetKey(KeyCode.W))
            {
                // Scaled by deltaTime, so holding W adds about speed units per second along the
                // car's forward.
                rb.velocity += transform.forward * speed * Time.deltaTime;
            }
            if (Input.GetKey(KeyCode.S))
            {
                rb.velocity += -transform.forward * speed * Time.deltaTime;
            }
            // Steering reuses speed as degrees per second.
            transform.Rotate(new Vector3(0, Input.GetAxis("Horizontal") * speed * Time.deltaTime, 0));
            if (Input.GetKey(KeyCode.Space))
            {
                rb.velocity = Vector3.Lerp(rb.velocity, new Vector3(0, 0, 0), brakeSpeed);
            }
        }
        // Reset works in the air too; it levels the car, lifts it one unit and clears all motion.
        if (Input.GetKeyUp(KeyCode.R))
        {

            transform.rotation = new Quaternion(0, 0, 0, 1);
            transform.position += transform.up;
            rb.velocity = Vector3.zero;
            rb.angularVelocity = Vector3.zero;
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        // Grounded while any contact lasts, walls too.
        contacts++;
        isGrounded = true;
    }
    void OnCollisionExit(Collision collision)
    {
        // The count drops before the test, so only leaving the last contact ends grounding.
        isGrounded = --contacts > 0;
    }
}

/*
 * Each frame, places this object on the Car using one of two offsets in the car's local space and
 * copies the car's rotation; the CamSwitch button cycles between the offsets.
 */
using UnityEngine;

public partial class CamController : MonoBehaviour
{
    public GameObject Car;
    int CamMode;
    Vector3 offset;

    // Start is called before the first frame update
    void Start()
    {
        CamMode = 0;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetButtonDown("CamSwitch"))
        {
            CamMode += 1;

            // This wraps back to mode 0, so two presses return to the first view.
            if (CamMode > 1)
            {
                CamMode = 0;
            }
        }

        if (CamMode == 0)
        {
            offset = new Vector3(0f, 4f, -5f);

        }
        else if (CamMode == 1)
        {
            offset = new Vector3(0f, 1.3f, 0.1f);
        }

        transform.position = Car.transform.position + Car.transform.TransformDirection(offset);
        transform.rotation = Car.transform.rotation;


    }
}

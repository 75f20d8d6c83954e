using UnityEngine;

/// <summary>
/// All held-object state is static, so every instance shares one object in hand and one rotation.
/// </summary>
public class MoveObjects : MonoBehaviour
{
    public static GameObject objectInHand;
    public static Quaternion rotation;
    public static Quaternion realRotation;
    public ObjectInfo OIScript;
    public static bool hasAMovableObject;
    public Vector3 Sphere;
    public static Vector3 objectRealPosition;
    public static bool hasBeenMoved;
    public AudioClip placeObjectClip;

    void Update()
    {
        if (vars.mode == "MoveObjects" && hasAMovableObject) //Move object mode with objects in the hand
        {
            //Where did the player click?
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only colliders on layer 8 are hit, out to 100 units.
            int layerMask = 1 << 8;
            if (Physics.Raycast(ray, out hit, 100, layerMask))
            {
                //Let's move the "object in hand" to that (x,z).
                //Round the (x,z) to get a value that's always an integer 1 to their nearest.
                objectInHand.transform.position = new Vector3(Mathf.Round(hit.point.x * 1) / 1, 0, Mathf.Round(hit.point.z * 1) / 1);
                // rotation.y is used as a yaw in degrees, not as a quaternion component.
                objectInHand.transform.rotation = Quaternion.Euler(0, rotation.y, 0);
                hasBeenMoved = true;
            }

            //Rotation controls
            //Rotate by 90º everytime you press R
            if (Input.GetKeyDown(KeyCode.R))
            {
                // At 270 this gives 360, which the check below resets to 0 in the same frame, so
                // the yaw cycles 0, 90, 180, 270.
                rotation.y += 90f;
            }

            //If rotation is 360 (or a hair under it, from the Euler angles) then set rotation to 0.
            if (rotation.y >= 359)
            {
                rotation.y = 0;
            }

            //If we press The left mouse button
            if (Input.GetMouseButtonDown(0) && objectInHand.GetComponent("ObjectInfo") as ObjectInfo != null && hasBeenMoved == true) //And we aren't moving a nullref.
            {
                // A click places only once hasBeenMoved has been set by a raycast hit.
                OIScript = objectInHand.GetComponent("ObjectInfo") as ObjectInfo;
                if (OIScript.objectType == "Door" || OIScript.objectType == "GlassDoor")
                {
                    // Doors test the half cell on one side, picked by yaw with ±1° bands for float
                    // drift; e.g. a door at (3, 0, 7) at 90° checks (3, 0.5, 6.5).
                    if (rotation.y >= -1 && rotation.y < 1)
                    {
                        Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x * 1) / 1 + 0.5f, 0.5f, Mathf.Round(objectInHand.transform.position.z * 1) / 1);
                    }
                    else if (rotation.y >= 89 && rotation.y < 91)
                    {
                        Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x * 1) / 1, 0.5f, Mathf.Round(objectInHand.transform.position.z * 1) / 1 - 0.5f);
                    }
                    else if (rotation.y >= 179 && rotation.y < 181)
                    {
                        Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x * 1) / 1 - 0.5f, 0.5f, Mathf.Round(objectInHand.transform.position.z * 1) / 1);
                    }
                    else if (rotation.y >= 269 && rotation.y < 271)
                    {
                        Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x * 1) / 1, 0.5f, Mathf.Round(objectInHand.transform.position.z * 1) / 1 + 0.5f);
                    }
                }
                else
                {
                    // Other objects test their own cell centre, 0.5 up.
                    Sphere = new Vector3(Mathf.Round(objectInHand.transform.position.x * 1) / 1, 0.5f, Mathf.Round(objectInHand.transform.position.z * 1) / 1);
                }

                //If there ain't nothing else
                if (Physics.CheckSphere(Sphere, 0.3f) == false)
                {
                    //Play the place sound
                    AudioSource objectAudioSource = gameObject.GetComponent<AudioSource>();
                    // Reached only when the sphere is clear; otherwise the click does nothing and
                    // the object stays in hand.
                    objectAudioSource.Stop();
                    objectAudioSource.clip = placeObjectClip;
                    objectAudioSource.Play();

                    //No more has a movable object
                    hasAMovableObject = false;
                    objectInHand = null;
                    OIScript = null;
                }
            }

            // Escape restores the pose saved in objectRealPosition and realRotation.y and clears
            // hasBeenMoved.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                objectInHand.transform.position = objectRealPosition;
                objectInHand.transform.rotation = Quaternion.Euler(0, realRotation.y, 0);
                hasAMovableObject = false;
                objectInHand = null;
                OIScript = null;
                hasBeenMoved = false;
            }
        }
    }
}

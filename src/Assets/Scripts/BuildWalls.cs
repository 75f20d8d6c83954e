using UnityEngine;

public class BuildWalls : MonoBehaviour
{
    public GameObject wall;
    public GameObject wallNotPlaced;
    public static GameObject wallInHand;
    public static float rotation;
    public Vector3 Sphere;
    public AudioClip placeWallClip;

    void Update()
    {
        if (vars.mode == "BuildWalls" && vars.buildFix) //Building mode with walls selected
        {
            if (wallInHand == null) //If we don't have a wall in hand
            {
                //Instantiate a new wall in hand.
                wallInHand = Instantiate(wallNotPlaced, new Vector3(0, 0, 0), Quaternion.Euler(0, rotation, 0));
            }

            //Where did the player click?
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            int layerMask = 1 << 8;
            if (Physics.Raycast(ray, out hit, 100, layerMask))
            {
                //Let's move the "wall in hand" to that (x,z).
                //Round the (x,z) to get a value that's always an integer 1 to their nearest. This way we can tell the wall to spawn at the lowest integers.
                wallInHand.transform.position = new Vector3(Mathf.Round(hit.point.x * 1) / 1, 0, Mathf.Round(hit.point.z * 1) / 1);
            }

            //Rotation controls
            //Rotate by 90º everytime you press R
            if (Input.GetKeyDown(KeyCode.R))
            {
                rotation += 90f;
                Destroy(wallInHand); //Destroy the wall in hand to avoid other rotation bugs
            }

            //If rotation is 360 then set rotation to 0.
            if (rotation == 360)
            {
                rotation = 0;
            }

            //If we press The left mouse button
            if (Input.GetMouseButton(0) && vars.buildFix)
            {
                if (rotation == 0)
                {
                    Sphere = new Vector3(Mathf.Round(wallInHand.transform.position.x * 1) / 1 + 0.5f, 0.5f, Mathf.Round(wallInHand.transform.position.z * 1) / 1);
                }
                else if (rotation == 90)
                {
                    Sphere = new Vector3(Mathf.Round(wallInHand.transform.position.x * 1) / 1, 0.5f, Mathf.Round(wallInHand.transform.position.z * 1) / 1 - 0.5f);
                }
                else if (rotation == 180)
                {
                    Sphere = new Vector3(Mathf.Round(wallInHand.transform.position.x * 1) / 1 - 0.5f, 0.5f, Mathf.Round(wallInHand.transform.position.z * 1) / 1);
                }
                else if (rotation == 270)
                {
                    Sphere = new Vector3(Mathf.Round(wallInHand.transform.position.x * 1) / 1, 0.5f, Mathf.Round(wallInHand.transform.position.z * 1) / 1 + 0.5f);
                }

                //If there ain't nothing else and the player has at least 20 dollars
                if (Physics.CheckSphere(Sphere, 0.2f) == false && vars.money >= 20)
                {
                    AudioSource wallAudioSource = gameObject.GetComponent<AudioSource>();
                    wallAudioSource.Stop();
                    wallAudioSource.clip = placeWallClip;
                    wallAudioSource.Play();

                    //Instantiate a wall with the same transform the "wall in hand" has.
                    Instantiate(wall, new Vector3(Mathf.Round(wallInHand.transform.position.x * 1) / 1, 0, Mathf.Round(wallInHand.transform.position.z * 1) / 1), Quaternion.Euler(0, rotation, 0));
                    vars.money -= 20;
                }
            }
        }
        //If we aren't in the mode and we still have a wall, Destroy it
        else
        {
            Destroy(wallInHand);
        }
    }
}

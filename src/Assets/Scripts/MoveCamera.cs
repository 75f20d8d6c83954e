using UnityEngine;

public class MoveCamera : MonoBehaviour {
    public static int maxY = 30;
    public static int minY = 2;

    void Update()
    {
        if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey("d")) //Arrow to the right or D
        {
            transform.Translate(5 * Vector3.right * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey("a")) //Arrow to the left or A
        {
            transform.Translate(5 * Vector3.left * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey("s")) //Arrow to the down or S
        {
            transform.Translate(5 * Vector3.back * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey("w")) //Arrow to the up or W
        {
            transform.Translate(5 * Vector3.forward * Time.deltaTime);
        }

        if (transform.position.y < maxY && Input.GetAxis("Mouse ScrollWheel") < 0 && !vars.AvoidMouseScrollDuringBuildMode) //Mouse scroll up
        {
            transform.Translate(20 * Vector3.up * Time.deltaTime);
        }

        if (transform.position.y > minY && Input.GetAxis("Mouse ScrollWheel") > 0 && !vars.AvoidMouseScrollDuringBuildMode) //Mouse scroll down
        {
            transform.Translate(20 * Vector3.down * Time.deltaTime);
        }

        if (Input.GetKey("e"))
        {
            transform.Rotate(0, 90 * Time.deltaTime, 0);
        }

        if (Input.GetKey("q"))
        {
            transform.Rotate(0, -90 * Time.deltaTime, 0);
        }
    }
}

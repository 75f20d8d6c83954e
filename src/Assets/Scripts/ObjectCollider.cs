/*
 * Turns this object's collider off while it is the object being moved, or in BuildFloor or
 * BuildWalls mode, and on otherwise, rechecked every frame.
 */
using UnityEngine;

public class ObjectCollider : MonoBehaviour {
    void Update()
    {
        if (vars.mode == "MoveObjects" && MoveObjects.objectInHand == gameObject)
        {
            GetComponent<Collider>().enabled = false; //Disable this collider
        }
        else if (vars.mode == "BuildFloor" || vars.mode == "BuildWalls")
        {
            GetComponent<Collider>().enabled = false;
        }
        //If not, always enable the collider
        else
        {
            GetComponent<Collider>().enabled = true;
        }
    }
}

using UnityEngine;

public class ObCollForWalls : MonoBehaviour {
    void Update()
    {
        if (vars.mode == "MoveObjects" && MoveObjects.objectInHand == gameObject)
        {
            GetComponent<Collider>().enabled = false; //Disable this collider
        }
        else if (vars.mode == "BuildFloor")
        {
            GetComponent<Collider>().enabled = false; //Disable this collider
        }
        //If not, always enable the collider
        else
        {
            GetComponent<Collider>().enabled = true;
        }
    }
}

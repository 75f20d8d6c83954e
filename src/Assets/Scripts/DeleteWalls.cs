/*
 * Deletes wall pieces in DeleteWalls mode and switches the wall's collider on or off every frame
 * by the current mode, so the wall only catches pointer events and physics checks when that mode
 * needs it.
 */
using UnityEngine;

public class DeleteWalls : MonoBehaviour {
    public ObjectInfo OIScript;

    void OnMouseOver()
    {
        // With Shift held, GetMouseButton is true on every frame the button is down, so dragging
        // over walls deletes each one passed; without Shift only the click frame counts.
        if (Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift))
        {
            if (Input.GetMouseButton(0) && vars.mode == "DeleteWalls")
            {
                Destroy(gameObject);

                //Play the delete sound
                gameGUI gameGUIScript;
                GameObject theCamera = GameObject.Find("Main Camera");
                gameGUIScript = theCamera.GetComponent("gameGUI") as gameGUI;
                gameGUIScript.DeleteAudio();
            }
        }
        else if (Input.GetMouseButtonDown(0) && vars.mode == "DeleteWalls")
        {
            Destroy(gameObject);

            //Play the delete sound
            gameGUI gameGUIScript;
            GameObject theCamera = GameObject.Find("Main Camera");
            gameGUIScript = theCamera.GetComponent("gameGUI") as gameGUI;
            gameGUIScript.DeleteAudio();
        }
    }

    void Update()
    {
        if (vars.mode == "BuildObjects" || vars.mode == "BuildFloor") //If we are building objects or building floor
        {
            // The collider stays on only while a Door or GlassDoor is being built; for other
            // objects and for floors it is off.
            if (vars.mode == "BuildObjects" && (vars.objectToPlace == "Door" || vars.objectToPlace == "GlassDoor"))
            {
                GetComponent<Collider>().enabled = true;
            }
            else
            {
                GetComponent<Collider>().enabled = false; //Disable this collider
            }
        }
        //If not, always enable the collider
        else if (vars.mode == "MoveObjects" && MoveObjects.hasAMovableObject) //Unless you are moving objects
        {
            // The carried object is read every frame because it can change during MoveObjects;
            // carrying a door keeps the collider on, anything else turns it off.
            OIScript = MoveObjects.objectInHand.GetComponent("ObjectInfo") as ObjectInfo;
            if (OIScript.objectType != "Door" && OIScript.objectType != "GlassDoor")
            {
                GetComponent<Collider>().enabled = false; //Disable this collider
            }
            else if (OIScript.objectType == "Door" || OIScript.objectType == "GlassDoor")
            {
                GetComponent<Collider>().enabled = true;
            }
        }
        else
        {
            GetComponent<Collider>().enabled = true;
        }
    }
}

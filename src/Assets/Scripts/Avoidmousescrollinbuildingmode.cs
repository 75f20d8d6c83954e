/*
 * Flags when the pointer is over this object's collider, so camera scroll-zoom pauses meanwhile.
 */
using UnityEngine;

public class Avoidmousescrollinbuildingmode : MonoBehaviour {

	void OnMouseEnter()
    {
        vars.AvoidMouseScrollDuringBuildMode = true;
    }

    void OnMouseExit()
    {
        vars.AvoidMouseScrollDuringBuildMode = false;
    }
}

using UnityEngine;

public class Roomlabel : MonoBehaviour {
	public GameObject Door; //Door of the room
	public ObjectInfo DoorScript; //Door's scripts
	
	void Start () {
		DoorScript = (ObjectInfo)Door.GetComponent("ObjectInfo"); //Load the door script
	}
	
	void Update () { //Update the text with the door script's info (has a guest, free, reserved...)
		GetComponent<TextMesh>().text = DoorScript.isInRoom.ToString(); //Get the textmesh of the component
	}
}

using UnityEngine;

public class DoorOpenClose : MonoBehaviour {
	public GameObject OpenDoor; //Open door, opens when you collide with it
	public GameObject ClosedDoor; //Closed door, closes when you collide with it
	/// <summary>
	/// Counts only the tagged characters; the door closes when this drops back to zero.
	/// </summary>
	int inside; //How many are passing through the door
	
	void Update () { //While the door's collision is off (floors are built, or the door is moved) no one is seen to leave: count anew
		if(!GetComponent<Collider>().enabled){
			inside = 0;
		}
	}
	
	private void OnTriggerEnter(Collider other) { //When you collide with the door
		// Other tags neither count nor open the door, so entries and exits stay matched.
		if(other.tag == "Guest" || other.tag == "Cooker" || other.tag == "Worker" || other.tag == "Cleaner" || other.tag == "Receptionist"){ //Makes the door enabled
			inside += 1;
			OpenDoor.SetActive(true); //Enables the open door
			ClosedDoor.SetActive(false); //Disables the closed door
		}
	}
	
	private void OnTriggerExit(Collider other) { //When you leave the door collision
		if(other.tag == "Guest" || other.tag == "Cooker" || other.tag == "Worker" || other.tag == "Cleaner" || other.tag == "Receptionist"){ //Makes the door disabled
			inside -= 1;
			if(inside > 0) return; //Another one is still passing: the door stays open
			OpenDoor.SetActive(false); //Disables the open door
			ClosedDoor.SetActive(true); //Enables the closed door
		}
	}
}

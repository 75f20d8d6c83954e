using UnityEngine;

public class CleanerThings : MonoBehaviour {
	public int cleanerThings; //Cleaner's things inside the box
	public Transform Store; //Storage place object
	public bool showGui; //Showing or hiding GUI window
	public Transform storagePlace; //Storage place that has the box
	public StoragePlace StoragePlaceScript; //Storage place script
	public GUIStyle WindowStyle; //Style for the GUI window
	public GUIStyle TextStyle; //Style for the text inside the window
	
	private void Start() { //Identifying the box if it is at the storage place
		if(name != "OnStoragePlaceCleanerThings"){
			name = "OnStoreCleanerThings";
		}
	}

	private void OnMouseEnter() {
		if(showGui == false && vars.mode != "BuildObjects" && vars.isAWindowOpen == false && vars.mode != "BuildFloor" && vars.mode != "MoveObjects" && vars.mode != "DeleteWalls" && vars.mode != "DeleteObjects"){ //Show the box
			showGui = true;
		}
	}

	private void OnMouseExit() { //Hide the box
		showGui = false;		
	}

    private void OnGUI() { //Showing the box
		if(showGui){ //If it is visible
			GUI.Box(new Rect(Input.mousePosition.x, (Screen.height - Input.mousePosition.y) - 50, 280, 50), "Cleaner's things box", WindowStyle); //Put the box in the mouse position
			GUI.Label(new Rect(Input.mousePosition.x + 5, (Screen.height - Input.mousePosition.y) - 30, 270, 25), "Remaining cleaner's things: " + cleanerThings*5 + "/50", TextStyle); //Put the text inside the box
		}
    }

	void Update () {
		//Avoid getting workers going to storages with this object, and avoid you to click on the box to get the money refund
		if(vars.mode == "MoveObjects" || vars.mode == "BuildFloor" || vars.mode == "BuildWalls"){ 
			GetComponent<Collider>().enabled = false;
		}
		else {
			GetComponent<Collider>().enabled = true;
		}
		if(cleanerThings <= 0){
			if(gameObject.name == "OnStoragePlaceCleanerThings"){ //If the box is at the storage place, set its things status to false
				StoragePlaceScript = (StoragePlace)storagePlace.GetComponent("StoragePlace");
				StoragePlaceScript.hasThings = false;
			}
			Destroy(gameObject);
		}
	}
}

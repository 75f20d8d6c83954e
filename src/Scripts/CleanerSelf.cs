using UnityEngine;

public class CleanerSelf : MonoBehaviour {
	public int remainingCleanerThings; //How many remaining cleaner's things the self has
	public bool showGui; //If the GUI box is being shown
	public int cleanerSelfNumber; //Cleaner self number (ID)
	public Transform Worker; //Worker object
	AIsimpleworker WorkerScript; //Worker script
	public int CleanerSelfCleanerID; //Let's the cleaners know which is this cleaner self ID
	public GUIStyle WindowStyle; //Style for the GUI window
	public GUIStyle TextStyle; //Style for the text inside the window
	
	private void OnMouseEnter() { //Show the box
		if(showGui == false && vars.mode != "BuildObjects" && vars.isAWindowOpen == false && vars.mode != "BuildFloor" && vars.mode != "MoveObjects" && vars.mode != "DeleteWalls" && vars.mode != "DeleteObjects" && !vars.showFurnitureWindow){
			showGui = true;
		}
	}

	private void OnMouseExit() { //Hide the box
		showGui = false;		
	}

    private void OnGUI() { //Showing the box
		if(showGui){ //If it is visible
			GUI.Box(new Rect(Input.mousePosition.x, (Screen.height - Input.mousePosition.y) - 50, 280, 50), "Cleaner's shelf", WindowStyle); //Put the box in the mouse position
			GUI.Label(new Rect(Input.mousePosition.x + 5, (Screen.height - Input.mousePosition.y) - 30, 270, 25), "Remaining cleaner's things: " + remainingCleanerThings + "/10", TextStyle); //Put the text inside the box
		}
    }

	void Update () {
		if(remainingCleanerThings <= vars.minCleanerSelf){ //If the remaining cleaner's things are less than minimum cleaner self
			if(Worker){ //Wants cleaner things
				Worker.name = "Ocuppied worker";
				if(WorkerScript.StoreCleanerSelf != transform){ //Avoid wrong workers going to get things to an incorrect cleaner self
					Worker = null;
				}
				if(WorkerScript.workerObjective != "Cleaner things"){ //Release the worker if he is no longer getting cleaner's things for this cleaner self
					WorkerScript.StoreCleanerSelf = null;
					Worker = null;
				}
			}
			else if(Worker == null){
				if(GameObject.FindGameObjectWithTag("CleanerThings") && GameObject.Find("Free worker")){ //Avoids pointing to non-existing workers to avoid getting null references. 
					Worker = GameObject.Find("Free worker").transform;
					WorkerScript = (AIsimpleworker)Worker.GetComponent("AIsimpleworker");
					WorkerScript.workerObjective = "Cleaner things"; //Order him to carry to this cleaner self the cleaner's things box from the storage place
					WorkerScript.StoreCleanerSelf = transform;
					WorkerScript.StoreID = cleanerSelfNumber;
				}
			}
		}
		else if(Worker){
			WorkerScript = (AIsimpleworker)Worker.GetComponent("AIsimpleworker");
			WorkerScript.StoreID = 0;
			WorkerScript.StoreCleanerSelf = null;
			WorkerScript.workerObjective = "Nothing"; //Order him to stand by
			Worker.name = "Free worker";
			WorkerScript.WorkerMode = "Ready to work";
			Worker = null;
		}
		if(remainingCleanerThings <= 0){ //Name to avoid getting workers to get more cleaner's things if there aren't any
			gameObject.name = "EmptyCleanerSelf";
		}
		else if(CleanerSelfCleanerID != 0){ //Show which cleaner is cleaning each room
			gameObject.name = "CleanerShelf " + CleanerSelfCleanerID;
		}
		else {
			gameObject.name = "CleanerShelf";
		}
		if(vars.mode == "DeleteObjects"){ //Hide the box if you want to destroy it
			showGui = false;
			vars.isAWindowOpen = false;
		}
	}
}

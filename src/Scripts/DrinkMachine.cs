using UnityEngine;

public class DrinkMachine : MonoBehaviour {
	public int remainingDrinks; //How many remaining drinks the machine has
	public bool showGui; //If the GUI box is being shown
	public int drinkMachineNumber; //Mini fridge number (ID)
	public int drinkMachineRoom; //Mini fridge room (where it is placed)
	public Transform Worker; //Worker object
	AIsimpleworker WorkerScript; //Worker script
	public GUIStyle WindowStyle; //Style for the GUI window
	public GUIStyle TextStyle; //Style for the text inside the window

	private void OnMouseDown(){ //Set the room to create the prefab in the correct room
		if(vars.showFurnitureWindow){
			drinkMachineRoom = vars.selectedRoom;
			if(remainingDrinks <= 0){
				gameObject.name = "EmptyDrinkMachine " + drinkMachineRoom;
			}
			else {
				gameObject.name = "Minifridge " + drinkMachineRoom;
			}
		}
	}
	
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
			GUI.Box(new Rect(Input.mousePosition.x, (Screen.height - Input.mousePosition.y) - 50, 240, 50), "Minifridge (room " + drinkMachineRoom + ")", WindowStyle); //Put the box in the mouse position
			GUI.Label(new Rect(Input.mousePosition.x + 5, (Screen.height - Input.mousePosition.y) - 30, 230, 25), "Remaining drinks: " + remainingDrinks + "/10", TextStyle); //Put the text inside the box
		}
    }

	void Update () {
		if(remainingDrinks <= 0){ //Set/modify the name
			gameObject.name = "EmptyDrinkMachine " + drinkMachineRoom;
		}
		else {
			gameObject.name = "Minifridge " + drinkMachineRoom;
		}
		if(remainingDrinks <= vars.minMinifridge){ //If the remaining drinks are less than minimum drinks
			if(Worker){ //Wants drinks
				Worker.name = "Ocuppied worker";
				if(WorkerScript.StoreDrinkMachine != transform){ //Avoid wrong workers going to get drinks to an incorrect mini fridge
					Worker = null;
				}
				if(WorkerScript.workerObjective != "Drinks"){ //Release the worker if he is no longer getting drinks for this mini fridge
					WorkerScript.StoreDrinkMachine = null;
					Worker = null;
				}
			}
			else if(Worker == null){
				if(GameObject.FindGameObjectWithTag("Drinks") && GameObject.Find("Free worker")){ //Avoids pointing to non-existing workers to avoid getting null references. 
					Worker = GameObject.Find("Free worker").transform;
					WorkerScript = (AIsimpleworker)Worker.GetComponent("AIsimpleworker");
					WorkerScript.workerObjective = "Drinks"; //Order him to carry to this mini fridge the drinks box from the storage place
					WorkerScript.StoreDrinkMachine = transform;
					WorkerScript.StoreID = drinkMachineNumber;
				}
			}
		}
		else if(Worker){
			WorkerScript = (AIsimpleworker)Worker.GetComponent("AIsimpleworker");
			WorkerScript.StoreID = 0;
			WorkerScript.StoreDrinkMachine = null;
			WorkerScript.workerObjective = "Nothing"; //Order him to stand by
			Worker.name = "Free worker";
			WorkerScript.WorkerMode = "Ready to work";
			Worker = null;
		}
	}
}

/*
 * Opens a window on click in which the player cycles the storage type through Food, Drinks and
 * CleanerThings. While the place is empty, each frame it claims a worker named "Free worker" if a
 * store item of the chosen type exists, found by its object name. It then keeps that worker's
 * store objective matched to the type. It releases the worker when no such item remains, when the
 * worker changes target or objective, or when the place fills. The global vars.isAWindowOpen flag
 * and the worker names act as shared markers between scripts.
 */
using UnityEngine;

public class StoragePlace : MonoBehaviour {

	public bool hasThings;
	public Transform Worker;
	AIsimpleworker WorkerScript;
	public string storeThing;
	public GameObject storedThing;
	public string StorageType = "Food";
	public bool showGui;

	void OnMouseDown(){
		// The global flag allows only one window open at a time, and the "x" button clears it
		// again.
		if (showGui == false && vars.isAWindowOpen == false)
		{
			showGui = true;
			vars.isAWindowOpen = true;
		}
	}

	void OnGUI () {
		if (showGui == true)
		{
			GUI.Box (new Rect (Screen.width/2 - 100, Screen.height/2 -20, 200, 50), "Storage place");
			if (GUI.Button (new Rect (Screen.width/2 + 75, Screen.height/2 - 20, 20, 20), "x"))
			{
				showGui = false;
				vars.isAWindowOpen = false;
			}
			if (GUI.Button (new Rect (Screen.width/2 - 95, Screen.height/2, 190, 25), "Storage type: " + StorageType))
			{
				if (StorageType == "Food")
				{
					StorageType = "Drinks";
				}
				else if (StorageType == "Drinks")
				{
					StorageType = "CleanerThings";
				}
				else 
				{
					// Both CleanerThings and any unexpected value wrap back to Food.
					StorageType = "Food";
				}
			}
		}
	}

	void Update () {
		if (vars.mode == "MoveObjects" && MoveObjects.objectInHand == gameObject)
		{
			this.GetComponent<Collider>().enabled = false;
		}
		else
		{
			this.GetComponent<Collider>().enabled = true;
		}
		if (hasThings == false){
			if (Worker)
			{
				// The renamed worker can no longer be picked by GameObject.Find("Free worker").
				Worker.name = "Ocuppied worker";
				// The worker is dropped once it targets another storage place or leaves the
				// StoreThings objective. The check below then skips it.
				if (WorkerScript.StoragePlace != this.transform)
				{
					Worker = null;
				}
				if (WorkerScript.workerObjective != "StoreThings")
				{
					WorkerScript.StoragePlace = null;
					Worker = null;
				}
				if (Worker && WorkerScript.workerStoreObjective == "Nothing") //Only while the worker is still ours
				{
					if (GameObject.Find ("OnStoreFood") && StorageType == "Food")
					{
						WorkerScript.workerStoreObjective = "Food";
					}
					else if (GameObject.Find ("OnStoreDrinks") && StorageType == "Drinks")
					{
						WorkerScript.workerStoreObjective = "Drinks";
					}
					else if (GameObject.Find ("OnStoreCleanerThings") && StorageType == "CleanerThings")
					{
						// The objective string has a space ("Cleaner things"), unlike the storage
						// type.
						WorkerScript.workerStoreObjective = "Cleaner things";
					}
					else
					{
						// No item of the chosen type exists, so the worker is reset to its free
						// state and released.
						WorkerScript = Worker.GetComponent("AIsimpleworker") as AIsimpleworker;
						WorkerScript.StoreID = 0;
						WorkerScript.StoragePlace = null;
						WorkerScript.workerObjective = "Nothing";
						Worker.name = "Free worker";
						WorkerScript.workerStoreObjective = "Nothing";
						WorkerScript.WorkerMode = "Ready to work";
						Worker = null;
					}
				}
			}
			else if ((GameObject.Find ("OnStoreFood") && StorageType == "Food") || (GameObject.Find ("OnStoreDrinks") && StorageType == "Drinks") || (GameObject.Find ("OnStoreCleanerThings") && StorageType == "CleanerThings"))
			{
				if(GameObject.Find ("Free worker")){
					// Only the first worker that Find returns is claimed in each frame.
					Worker = GameObject.Find ("Free worker").transform;
					WorkerScript = Worker.GetComponent("AIsimpleworker") as AIsimpleworker;
					WorkerScript.workerObjective = "StoreThings";
					WorkerScript.StoragePlace = transform;
				}
			}
		}
		else if (Worker && hasThings)
		{
			// The place has filled, so the worker gets the same reset and is released.
			WorkerScript = Worker.GetComponent("AIsimpleworker") as AIsimpleworker;
			WorkerScript.StoreID = 0;
			WorkerScript.StoragePlace = null;
			WorkerScript.workerObjective = "Nothing";
			Worker.name = "Free worker";
			WorkerScript.workerStoreObjective = "Nothing";
			WorkerScript.WorkerMode = "Ready to work";
			Worker = null;
		}
	}
}

/*
 * A fridge that shows its stock on hover and recruits a worker to restock it. When stock drops to
 * vars.minFridge or below, and both a FoodBox-tagged object and a worker named "Free worker"
 * exist, it claims that worker. It sets the worker's objective, target fridge and StoreID, and
 * renames the worker "Ocuppied worker" each frame. Once stock rises above the threshold, it resets
 * the worker and renames it "Free worker".
 */
using UnityEngine;

public class Fridge : MonoBehaviour {
	
	public int remainingFood;
	public bool showGui = false;
	public int fridgeNumber;
	public Transform Worker;
	AIsimpleworker WorkerScript;
	public GUIStyle WindowStyle;
	public GUIStyle TextStyle;
	
	void OnMouseEnter(){
		if (showGui == false && vars.mode != "BuildObjects" && vars.isAWindowOpen == false && vars.mode != "BuildFloor" && vars.mode != "MoveObjects" && vars.mode != "DeleteWalls" && vars.mode != "DeleteObjects")
		{
			showGui = true;
		}
	}
	
	void OnMouseExit(){
		showGui = false;
	}
	
	void OnGUI () {
		if (showGui == true){
			GUI.Box (new Rect (Input.mousePosition.x, Screen.height - Input.mousePosition.y - 50, 240, 50),"Fridge", WindowStyle );
			GUI.Label (new Rect (Input.mousePosition.x + 5, Screen.height - Input.mousePosition.y - 30, 230, 25), "Remaining food: " + remainingFood + "/50", TextStyle);
		}
	}
	
	void Update () {
		AudioSource audio = GetComponent<AudioSource>();
		audio.volume = vars.soundsVolume;
		if (remainingFood <= vars.minFridge)
		{
			if (Worker)
			{
				Worker.name = "Ocuppied worker";
				// Drops the claim if the worker now targets another fridge. Also clears the
				// worker's target if its objective is no longer "Food".
				if (WorkerScript.StoreFridge != this.transform)
				{
					Worker = null;
				}
				if (WorkerScript.workerObjective != "Food")
				{
					WorkerScript.StoreFridge = null;
					Worker = null;
				}
			}
			else if (Worker == null && GameObject.FindGameObjectWithTag("FoodBox") && GameObject.Find ("Free worker"))
			{
				Worker = GameObject.Find ("Free worker").transform;
				WorkerScript = Worker.GetComponent("AIsimpleworker") as AIsimpleworker;
				WorkerScript.workerObjective = "Food";
				WorkerScript.StoreFridge = transform;
				WorkerScript.StoreID = fridgeNumber;
			}
		}
		else if (Worker)
		{
			WorkerScript = Worker.GetComponent("AIsimpleworker") as AIsimpleworker;
			WorkerScript.StoreID = 0;
			WorkerScript.StoreFridge = null;
			WorkerScript.workerObjective = "Nothing";
			Worker.name = "Free worker";
			WorkerScript.WorkerMode = "Ready to work";
			Worker = null;
		}
		if (remainingFood <= 0)
		{
			gameObject.name = "EmptyFridge";
		}
		else
		{
			gameObject.name = "Fridge";
		}
	}
}

/*
 * A vending machine that shows its drinks on hover and as visible bottles, and recruits a worker
 * to restock it. Each frame it activates one Drinks entry per remaining drink and names itself
 * "EmptyVendingMachine" or "VendingMachine" depending on stock. At 19 drinks or fewer, with a
 * Drinks-tagged object and a "Free worker" present, it claims that worker with the "Drinks"
 * objective. Above 19 it releases the worker.
 */
using UnityEngine;

public class VendingMachine : MonoBehaviour {

	public int remainingDrinks;
	public bool showGui = false;
	public Transform Worker;
	AIsimpleworker WorkerScript;
	public GameObject[] Drinks;
	public int i = 0;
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
			GUI.Box (new Rect (Input.mousePosition.x, Screen.height - Input.mousePosition.y - 50, 240, 50),"Vending machine", WindowStyle );
			GUI.Label (new Rect (Input.mousePosition.x + 5, Screen.height - Input.mousePosition.y - 30, 230, 25), "Remaining drinks: " + (remainingDrinks) + "/24", TextStyle);
		}
	}
	
	void Update () {
		// Drinks must hold at least 24 entries. With 3 drinks, entries 0 to 2 are shown and 3 to
		// 23 are hidden. The index is reset afterwards so the next frame starts again at 0.
		while (i<24)
		{
			if (remainingDrinks > i)
			{
				Drinks[i].SetActive(true);
			}
			else
			{
				Drinks[i].SetActive(false);
			}
			i++;
		}
		i=0;
		if (remainingDrinks <= 0)
		{
			gameObject.name = "EmptyVendingMachine";
		}
		else
		{
			gameObject.name = "VendingMachine";
		}
		if (remainingDrinks <= 19)
		{
			if (Worker)
			{
				Worker.name = "Ocuppied worker";
				if (WorkerScript.StoreDrinkMachine != this.transform)
				{
					Worker = null;
				}
				if (WorkerScript.workerObjective != "Drinks")
				{
					WorkerScript.StoreDrinkMachine = null;
					Worker = null;
				}
			}
			else if (Worker == null && GameObject.FindGameObjectWithTag("Drinks"))
			{
				if(GameObject.Find ("Free worker")){
					Worker = GameObject.Find ("Free worker").transform;
					WorkerScript = Worker.GetComponent("AIsimpleworker") as AIsimpleworker;
					WorkerScript.workerObjective = "Drinks";
					WorkerScript.StoreDrinkMachine = transform;
				}
			}
		}
		else if (Worker)
		{
			WorkerScript = Worker.GetComponent("AIsimpleworker") as AIsimpleworker;
			WorkerScript.StoreDrinkMachine = null;
			WorkerScript.workerObjective = "Nothing";
			Worker.name = "Free worker";
			WorkerScript.WorkerMode = "Ready to work";
			Worker = null;
		}
	}
}

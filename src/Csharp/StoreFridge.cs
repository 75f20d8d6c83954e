/*
 * A restock point for a fridge: setting givesFood adds five to the fridge's remainingFood on the
 * next Update, and the tag turns "FullFridge" at 46 or more.
 */
using UnityEngine;

public class StoreFridge : MonoBehaviour {

	public bool givesFood;
	public Transform Fridge;
	Fridge FridgeScript;

	void Start(){
		FridgeScript = Fridge.GetComponent("Fridge") as Fridge;
	}

	void Update () {	
		if (givesFood == true)
		{
			FridgeScript.remainingFood += 5;
			givesFood = false;
		}
		if (FridgeScript.remainingFood >= 46)
		{
			gameObject.tag = "FullFridge";
		}
		else
		{
			gameObject.tag = "StoreFridge";
		}
	}
}

/*
 * Setting getsFood takes one dish: the next Update decrements the linked bar's remainingFood once
 * and clears the flag.
 */
using UnityEngine;

public class RBscript : MonoBehaviour {

	public Transform RestaurantBar;
	public bool getsFood;
	RestaurantBar RestaurantBarScript;
	
	void Start () {
		RestaurantBarScript = RestaurantBar.GetComponent("RestaurantBar") as RestaurantBar;
	}

	void Update () {	
		if (getsFood == true)
		{
			RestaurantBarScript.remainingFood--;
			getsFood = false;
		}
	}
}

using UnityEngine;

public class Tablechair : MonoBehaviour {
	public GameObject Dish; //Meal
	
	void Update () { //Set it visible/enable when the tag is 'OcuppiedChair2'
		if(tag == "OcuppiedChair2"){
			Dish.SetActive(true); //Nom
		}
		else {
			Dish.SetActive(false); //Not nom. We all want nom, specially when we're eating alone on a table for 2 people.
		}
	}
}

/*
 * Counts the drinks in one box and shows a tooltip with the count while the mouse is over the box.
 * It turns the collider off during move and build modes. When the count reaches zero it destroys
 * the box, and if the box sat on a storage place it first marks that place as empty.
 */
using UnityEngine;

public class Drinks : MonoBehaviour {

	public int drinks;
	public Transform Store;
	public bool showGui = false;
	public Transform storagePlace;
	public StoragePlace StoragePlaceScript;
	public GUIStyle WindowStyle;
	public GUIStyle TextStyle;

	void Start () {
		
		// The new name lets StoragePlace find this box with GameObject.Find("OnStoreDrinks").
		// Boxes already named for a storage place keep their name.
		if (this.name != "OnStoragePlaceDrinks")
		{
			this.name = "OnStoreDrinks";
		}
	}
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
			GUI.Box (new Rect (Input.mousePosition.x, Screen.height - Input.mousePosition.y - 50, 240, 50),"Drinks box", WindowStyle );
			// Each unit shows as five, so drinks = 10 reads "50/50".
			GUI.Label (new Rect (Input.mousePosition.x + 5, Screen.height - Input.mousePosition.y - 30, 230, 25), "Remaining drinks: " + drinks*5 + "/50", TextStyle);
		}
	}

	void Update () {
		if (vars.mode == "MoveObjects" || vars.mode == "BuildFloor" || vars.mode == "BuildWalls")
		{
			this.GetComponent<Collider>().enabled = false;
		}
		else
		{
			this.GetComponent<Collider>().enabled = true;
		}
		if (drinks <= 0)
		{
			if (gameObject.name == "OnStoragePlaceDrinks")
			{
				StoragePlaceScript = storagePlace.GetComponent("StoragePlace") as StoragePlace;
				StoragePlaceScript.hasThings = false;
			}
			Destroy(gameObject);
		}
	}
}

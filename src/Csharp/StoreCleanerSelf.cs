/*
 * A restock point for a cleaner shelf: setting givesCleanerThings adds five to the shelf's
 * remainingCleanerThings on the next Update.
 */
using UnityEngine;

public class StoreCleanerSelf : MonoBehaviour {

	public bool givesCleanerThings;
	public Transform CleanerSelf;
	CleanerSelf CleanerSelfScript;

	void Start(){
		CleanerSelfScript = CleanerSelf.GetComponent("CleanerSelf") as CleanerSelf;
	}

	void Update () {	
		if (givesCleanerThings == true)
		{
			CleanerSelfScript.remainingCleanerThings=CleanerSelfScript.remainingCleanerThings+5;
			givesCleanerThings = false;
		}
		// The tag turns full from 46 upward; 45 keeps the StoreCleanerSelf tag.
		if (CleanerSelfScript.remainingCleanerThings >= 46)
		{
			gameObject.tag = "FullStoreCleanerSelf";
		}
		else
		{
			gameObject.tag = "StoreCleanerSelf";
		}
	}
}

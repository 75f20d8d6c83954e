using UnityEngine;

public class CookerTable : MonoBehaviour {
	public GameObject BigCookerTable; //Cooker table (it has a cooker on it), will be visible if a cooker is working there
	
	private void Update () { //Setting the name
		name = BigCookerTable.name;
	}
}

using UnityEngine;

public class CivilianDeskID : MonoBehaviour {
	public Transform Reception; //Object type reception
	public int ID; //Reception ID
	
	void Start () { //Set the reception ID and the guest desk ID
		Reception ReceptionScript = (Reception)Reception.GetComponent("Reception");
		ID = ReceptionScript.receptionID;
		name = "Civilian chair " + ID;
	}
}

/*
 * Links a civilian desk to a receptionist desk and moves the civilian along by rewriting the
 * civilian desk's tag every frame, with Counter as the timer. Start numbers each object named
 * "Reception" from vars.receptions, giving names such as "Reception 3".
 */
using UnityEngine;

public class Reception : MonoBehaviour {

	public Transform CivilianDesk;
	public Transform ReceptionistDesk;
	public float Counter;
	public bool ocuppied = false;
	public int receptionID;

	void Start () {
		if (gameObject.name == "Reception")
		{
			vars.receptions++;
			receptionID = vars.receptions;
			gameObject.name = "Reception " + receptionID;
		}
	}

	void Update () {
		AudioSource audio = GetComponent<AudioSource>();
		audio.volume = vars.soundsVolume;
		if (CivilianDesk.tag == "WantsARoom" && ReceptionistDesk.tag == "OcuppiedReceptionistDesk")
		{
			Counter = Counter + Time.deltaTime;
			// With a receptionist present, a civilian wanting a room is served after five seconds
			// of accumulated frame time.
			if (Counter >= 5)
			{
				Counter = 0;
				CivilianDesk.tag = "CanHaveARoom";
			}
		}
		if (ReceptionistDesk.tag == "FreeReceptionistDesk")
		{
			CivilianDesk.tag = "WaitingReceptionist";
			audio.mute = true;
		}
		else
		{
			audio.mute = false;
		}
		if (ReceptionistDesk.tag == "OcuppiedReceptionistDesk" && CivilianDesk.tag == "WaitingReceptionist")
		{
			CivilianDesk.tag = "FreeCivilianDesk";
		}
		if (ReceptionistDesk.tag == "OcuppiedReceptionistDesk")
		{
			ocuppied = true;
		}
		else
		{
			ocuppied = false;
		}
	}
}

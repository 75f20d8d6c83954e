using UnityEngine;

/// <summary>
/// Static, so every spawner shares one timer and the saved keys hold a single pair of values.
/// </summary>
public class CivilianSpawner : MonoBehaviour {
	public GameObject Civilian; //Guest prefab object
	public static float maxTime; //Max time to get a guest randomly
	public static float minTime; //Min time to get a guest randomly
	public static float time; //Time storage
	public static float spawnTime; //Spawning time
	
	void Start () { //Loading the game: loading guests spawning time
		if(MainMenu.load){
			time = PlayerPrefs.GetFloat("GuestsSpawnerTime");
			spawnTime = PlayerPrefs.GetFloat("GuestsSpawnerSpawnTime");
		}
		maxTime = 100f / vars.Prestige;
		minTime = 50f / vars.Prestige;
		if(!MainMenu.load){ //A new game: the first spawning time (a loaded game keeps its own)
			SetRandomTime();
		}
	}
	
	void Update () { //Every frame, so that no Ctrl + S key press is missed
		if(Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)){ //Ctrl + S
            if(Input.GetKeyDown(KeyCode.S)){ //Saving the guests spawning time
				PlayerPrefs.SetFloat("GuestsSpawnerTime", time);
				PlayerPrefs.SetFloat("GuestsSpawnerSpawnTime", spawnTime);
			}
		}
		// Recomputed every frame, so a Prestige change applies at the next draw; Prestige 2 gives
		// 50 to 70 seconds.
		maxTime = 140f / vars.Prestige;
		minTime = 100f / vars.Prestige;
		if(vars.hotelIsOpen && TimeSystem.hour > 6 && TimeSystem.hour < 20){ //Count the time to spawn the guest
			time += Time.deltaTime;
		}
		// This check sits outside the hours check, so a spawn already due still happens at night
		// or while closed.
		if(time >= spawnTime){ //When it's time, spawn the guest
			SpawnObject(); //Spawn
			SetRandomTime(); //Set random spawning time again
		}
	}
	
	void SpawnObject(){ //Spawn the guest
		time = 0; //Reset time
		GameObject tmpGO = Instantiate(Civilian, transform.position, transform.rotation); //Spawn
		tmpGO.name = "Guest"; //Changing the guest name
	}
	
	void SetRandomTime(){ //Set the random spawning time
		// Float Random.Range can return either end of the range.
		spawnTime = Random.Range(minTime, maxTime);
	}
}

using UnityEngine;

public class TimeSystem : MonoBehaviour {
	public static float hour; //Time
	public Light DayLight; //Sun

	private void Start(){
		if(MainMenu.load){ //Loading the game: loading the day, the time and the sun intensity
			DayLight.intensity = PlayerPrefs.GetFloat("CycleIntensity");
			hour = PlayerPrefs.GetFloat("TimeHour");
			vars.day = PlayerPrefs.GetInt("TimeDay");
		}
	}
	private void Update () {
		hour += Time.deltaTime / 10f;
		if(hour >= 24){ //Changing the day: subtract the work costs from the money
			vars.money -= vars.cookersMoneyPerHour;
			vars.money -= vars.cleanersMoneyPerHour;
			vars.money -= vars.receptionistsMoneyPerHour;
			vars.money -= vars.workersMoneyPerHour;
			hour = 0;
			vars.day ++;
		}
		if(DayLight.intensity < 2 && hour < 12f && hour > 6f){
			DayLight.intensity += Time.deltaTime * 0.5f / 10f;
		}
		else if(DayLight.intensity > 0 && hour > 12f){
			DayLight.intensity -= Time.deltaTime * 0.25f / 10f;
		}
		if(Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)){ //Ctrl + S
            if(Input.GetKeyDown(KeyCode.S)){ //Saving the values: day, time and sun intensity
				PlayerPrefs.SetFloat("CycleIntensity", DayLight.intensity); 
				PlayerPrefs.SetFloat("TimeHour", hour);
				PlayerPrefs.SetInt("TimeDay", vars.day);
			}
		}
	}
}

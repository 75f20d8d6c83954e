using UnityEngine;

public class DayNightCycle : MonoBehaviour {
	public Light DayLight; //Sun
	
	private void Update () { //Sun intensity gets stronger during the morning and gets weaker after midday
		if(DayLight.intensity < 2 && TimeSystem.hour < 12f && TimeSystem.hour > 6f){
			DayLight.intensity += Time.deltaTime * 0.5f / 10f;
		}
		else if(DayLight.intensity > 0 && TimeSystem.hour > 12f){
			DayLight.intensity -= Time.deltaTime * 0.25f / 10f;
		}
	}
}

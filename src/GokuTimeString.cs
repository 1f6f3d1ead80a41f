/*
 * Shows the time since this component's Start on gTime as minutes and seconds, refreshed every
 * frame.
 */
using UnityEngine;
	
public class GokuTimeString : MonoBehaviour {

	public TextMesh gTime;

	private float starttime;
	private float currenttime,elapsedtime;

	void Start(){
		starttime = Time.time;
	}
		
	void Update () {
		currenttime = Time.time;
		elapsedtime = currenttime - starttime;
		gTime.text = "Time: " + formatedTimeString (elapsedtime);
	}

	/// <summary>
	/// Example: 125.7 gives min 2 and seconds 5, so "02:05". Minutes never wrap into hours, so 61
	/// minutes shows as "61".
	/// </summary>
	private string formatedTimeString(float input){
		int seconds;
		int min = Mathf.FloorToInt(input / 60f);
		seconds = Mathf.FloorToInt (input - (min * 60));
		string FinalTime = min < 10 ? "0" + min.ToString (): min.ToString();
		FinalTime += ":";
		FinalTime += seconds < 10 ? "0" + seconds.ToString(): seconds.ToString();
		return FinalTime;
	}
}

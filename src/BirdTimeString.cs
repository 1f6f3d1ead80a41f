/*
 * Shows the time since this component's Start as "Time: mm:ss" on gTime, refreshed every frame.
 */
using UnityEngine;

public class BirdTimeString : MonoBehaviour {
	public TextMesh gTime;
	
	float starttime;
	float currenttime;
	float elapsedtime;

	// Use this for initialization
	void Start () {
		starttime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		currenttime = Time.time;
		elapsedtime = currenttime - starttime;
		gTime.text = "Time: "+ formatedTimeString(elapsedtime);
	}
	
	string formatedTimeString(float input){
		int seconds;
		// Example: 125.7 s gives minutes 2 and seconds 5, shown as 02:05. Minutes of 10 or more
		// print unpadded, so 100 minutes shows as 100:00.
		int minutes = Mathf.FloorToInt(input/60);
	    seconds = Mathf.FloorToInt(input-(minutes*60));
		
		string timeString = minutes < 10 ? "0"+minutes.ToString () : minutes.ToString ();
	
		timeString+= ":";
		timeString+=seconds < 10 ? "0"+seconds.ToString():seconds.ToString();
		
		return timeString;
	}
}

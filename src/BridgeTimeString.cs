/*
 * Shows the time since this component started, as "Time: mm:ss", on a TextMesh that is rewritten
 * every frame.
 */
using UnityEngine;

public class BridgeTimeString : MonoBehaviour {

	public TextMesh gTime;

	private float starttime;
	private float currenttime;
	private float elapsedtime;

	// Use this for initialization
	void Start () {

		// Time.time at start is the zero point, so the clock measures from this component's Start.
		starttime = Time.time;

	}
	
	// Update is called once per frame
	void Update () {

		currenttime = Time.time;
		elapsedtime = currenttime - starttime;

		gTime.text = "Time: " + formatedTimeString(elapsedtime);

	}

	private string formatedTimeString(float input){
		int second;
		// Example: 125.7 s gives minute 2 and second 5, shown as "02:05"; from 100 minutes on,
		// three minute digits appear.
		int minute = Mathf.FloorToInt (input / 60);
		second = Mathf.FloorToInt (input - minute * 60);

		string output = minute < 10 ? "0" + minute.ToString () : minute.ToString ();
		output+= ":";
		output+= second < 10 ? "0" + second.ToString () : second.ToString ();

		return output;
	
	}

}

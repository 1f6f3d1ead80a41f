/*
 * Shows the time since this component started as "Time: mm:ss" on a TextMesh, refreshed every
 * frame.
 */
using UnityEngine;

public class ChinaTimeString : MonoBehaviour {
public TextMesh gTime;
private float starttime;
private float currenttime;
private float elapsedtime;
	// Use this for initialization
	void Start () {
		starttime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		currenttime = Time.time;
		elapsedtime = currenttime - starttime;
		gTime.text = "Time: " + formatedTimeString (elapsedtime);
	}

	string formatedTimeString(float input)
	{
		int seconds, minutes;
		// Example: 125.7 seconds gives minutes 2 and seconds 5, so the text reads "02:05"; at 100
		// minutes or more the minutes part grows past two digits.
		minutes = Mathf.FloorToInt (input / 60);
		seconds = Mathf.FloorToInt (input - minutes * 60);

		string str = minutes < 10 ? "0" + minutes.ToString () : minutes.ToString ();
		str += ":";
		str +=	seconds < 10 ? "0" + seconds.ToString () : seconds.ToString ();

		return str;


	}
}

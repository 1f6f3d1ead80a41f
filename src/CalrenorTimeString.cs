/*
 * Shows the time since this component started as "Time: mm:ss" on gTime, updated every frame.
 */
using UnityEngine;

public class CalrenorTimeString : MonoBehaviour {
	public TextMesh gTime;
	float starttime;
	float currenttime;
	float elapsedtime;
	// Use this for initialization
	void Start () 
	{
		starttime = Time.time;
	}
	
	// Update is called once per frame
	void Update () 
	{
		currenttime = Time.time;
		elapsedtime = currenttime - starttime;
		gTime.text = "Time: "+ formatedTimeString(elapsedtime);
	}
	
	string formatedTimeString(float input)
	{
		int seconds;
		// Example: 125.7 seconds gives minutes 2 and seconds 5, shown as "02:05". Both parts are
		// floored, and minutes above 99 print with more than two digits.
		int minutes = Mathf.FloorToInt(input/60F);
		seconds = Mathf.FloorToInt((input) - minutes * 60);
		string Minsec = minutes<10 ? "0" + minutes.ToString() : minutes.ToString();
		Minsec +=":";
		Minsec +=(seconds<10)? "0"+seconds.ToString(): seconds.ToString();
		return  Minsec;
	}
}

/*
 * Shows the time since Start as "Time: mm:ss" on gTime, refreshed every frame from Time.time.
 */
using UnityEngine;


public class OperaTimeString : MonoBehaviour {
	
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
		
		gTime.text = "Time: "+formatedTimeString(elapsedtime);
	}
	
	string formatedTimeString(float input)
	{
		int seconds, minutes;
		
		// Example: 125.7 s gives 2 minutes and 5 seconds, shown as "02:05". At 6000 s or more, the
		// minutes show three digits.
		minutes = Mathf.FloorToInt(input / 60);
		seconds = Mathf.FloorToInt(input - minutes * 60);
		
		
		string niceTime;
		niceTime = ((minutes < 10) ? "0" + minutes.ToString() : minutes.ToString());
		niceTime += ":";
		niceTime += ((seconds < 10) ? "0" + seconds.ToString() : seconds.ToString());
		
		
		return niceTime;
	}
}

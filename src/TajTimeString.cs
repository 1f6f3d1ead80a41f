/*
 * Shows the time elapsed since Start as minutes and seconds, zero-padded to two digits.
 */
using UnityEngine;

public class TajTimeString : MonoBehaviour {

	public TextMesh gTime;
	private float starttime;
	private float currenttime;
	private float elapsedtime;
	// Use this for initialization
	void Start () {
		starttime=Time.time;
	}
	void Update () {		
		currenttime=Time.time;
		elapsedtime=currenttime-starttime;
		gTime.text="Time: "+formatedTimeString(elapsedtime);
	}
	
	string formatedTimeString(float input)
	{
		int secs;
		// For example, 125.7 seconds gives mins 2 and secs 5, shown as "02:05". Minutes above 99
		// print all their digits.
		int mins=Mathf.FloorToInt(input/60);
		secs=Mathf.FloorToInt(input-mins*60);
		string time=mins<10?"0"+mins.ToString():mins.ToString();
		time+=":";
		time+=secs<10?"0"+secs.ToString():secs.ToString();
		return time;
	}
}

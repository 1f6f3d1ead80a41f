/*
 * Shows the seconds since Start as mm:ss in gTime, refreshed every frame.
 */
using UnityEngine;


public class DradetixTimeString : MonoBehaviour {
	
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
		
		gTime.text = "Time: " + formatedTimeString(elapsedtime);
	}
	
	/// <summary>
	/// Example: 125.7 s gives minutes 2 and seconds 5, so the result is "02:05". From 100 minutes
	/// on, the minutes field grows past two digits.
	/// </summary>
	string formatedTimeString(float input) {
		
		int minutes = Mathf.FloorToInt(input / 60F);
		int seconds = Mathf.FloorToInt(input - minutes * 60);

		string output = (minutes < 10)? "0" + minutes : minutes.ToString();
		output += ":";
		output += (seconds < 10)? "0" + seconds : seconds.ToString();
		
		return output;
	}
}

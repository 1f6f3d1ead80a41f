/*
 * Shows the time since Start as mm:ss and refreshes it every frame.
 */
using UnityEngine;

public class TowerTimeString : MonoBehaviour {

	public TextMesh gTime;
	
	private float starttime;
	private float currenttime;
	private float elapsedtime;
	// Use this for initialization
	void Start () {
		starttime=Time.time; 
	}
	
	// Update is called once per frame
	void Update () {
		
		currenttime = Time.time;
		elapsedtime = currenttime - starttime;
		gTime.text = "Time: "+formatedTimeString(elapsedtime);
	}

	string formatedTimeString(float input){
		int sec;
		// For example, 125.7 seconds gives min 2, sec 5 and "02:05". Times of 100 minutes or more
		// print extra minute digits.
		int min = Mathf.FloorToInt (input / 60);
		sec = Mathf.FloorToInt (input - min * 60);
		string frmTmStrmin;
		frmTmStrmin = min < 10 ? "0" + min.ToString() : min.ToString ();
		frmTmStrmin += ":";
		frmTmStrmin += sec < 10 ? "0" + sec.ToString() : sec.ToString();
		return frmTmStrmin ; 
	}
}

using UnityEngine;

//This class keeps track of the time
public class PyramidTimeString : MonoBehaviour {
	private float starttime;
	private float currenttime;
	private float elapsedtime;
	public TextMesh gTime;
	// Use this for initialization
	void Start () {
		starttime = Time.time;
	}
	
	// Update is called once per frame
	//This method goes through the time variables and changed the text as appropriate
	void Update () {
			currenttime = Time.time;
			// Elapsed seconds since Start.
			elapsedtime = currenttime - starttime;
			gTime.text = "Time: " + formatedTimeString(elapsedtime);
	}
	
	//time formatted string
	string formatedTimeString(float input) 
	{
		int seconds;
        // Example: 125.7 s gives 2 minutes and 5 seconds, shown as "02:05". Fractions of a second
        // are dropped; minutes of 100 or more print all digits.
        int minutes = Mathf.FloorToInt(input/60);
        seconds = Mathf.FloorToInt(input - minutes*60);
 	
         string formattedTime; 
         if(minutes < 10) {
         	formattedTime = "0"+minutes;
         }
         else {
         	formattedTime = minutes.ToString();
         }
        
         formattedTime += ":";
         if(seconds < 10) {
         	formattedTime += "0"+seconds;
         }
         else {
         	formattedTime += seconds.ToString();
         }
         return formattedTime;
	}
}

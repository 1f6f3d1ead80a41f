using UnityEngine;

/// <summary>
/// Shows the time since this object started, in mm:ss form.
/// </summary>
public class TimeString : MonoBehaviour 
{

    public TextMesh gTime;
    private float starttime;
    private float currenttime;
    private float elapsedtime;

 // Use this for initialization
 void Start () 
 {
        //gets start time
        starttime = Time.time;
	 
 }
 
 // Update is called once per frame
 void Update () 
 {
        //gets current time
        currenttime = Time.time;

        //difference between the current time and start time gives time elapsed
        elapsedtime = currenttime - starttime;

        //converts time in string format (mm:ss)
        gTime.text = "Time: " + formatedTimeString(elapsedtime);
	 
 }

 //Converts time in (mm:ss) format 
    string formatedTimeString(float input)
    {
        //m is calculate for minutes
        //s is calculated for seconds after they are greater than 60 that 1 minute

        int s;
        // Worked example: for 125.7 seconds, m = 2 and s = FloorToInt(125.7 - 120) = 5, which
        // gives "02:05".
        int m = Mathf.FloorToInt(input / 60);
        s = Mathf.FloorToInt(input - (m * 60));
        // The zero padding only applies below 10, so minutes from 100 upward show three digits.
        string output = (m < 10 ? "0" + m.ToString() : m.ToString());
        output += ":";
        output += (s < 10 ? "0" + s.ToString() : s.ToString());
        return output;
    }

}

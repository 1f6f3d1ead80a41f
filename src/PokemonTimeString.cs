/*
 * Shows the time since this component started as "Time: mm:ss" on gTime, recomputed every frame.
 */
using UnityEngine;


public class PokemonTimeString : MonoBehaviour {

	public TextMesh gTime;

	private float starttime;
	private float currenttime;
	private float elapsedtime;

    // Use this for initialization
    void Start()
    {
        starttime = Time.time;
        
    }

    // Update is called once per frame
    void Update()
    {
        currenttime = Time.time;
        elapsedtime = currenttime-starttime;

        gTime.text = "Time: "+formatedTimeString(elapsedtime);
        


    }

    /// <summary>
    /// Splits the seconds into whole minutes and leftover whole seconds, each padded to two digits:
    /// 125.7 gives 2 and 5, so "02:05". At 100 minutes or more, three minute digits are printed.
    /// </summary>
    private string formatedTimeString(float input)
    {
        int minutes = Mathf.FloorToInt(input / 60F);
        int seconds = Mathf.FloorToInt(input - minutes * 60);
        string time = (minutes < 10) ? "0"+minutes.ToString() : minutes.ToString();
        time += ":";
        time += (seconds < 10) ? "0" + seconds.ToString() : seconds.ToString();

        return time;
    }

}

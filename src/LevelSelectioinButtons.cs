/*
 * Handles a level-selection button: a click plays buttonsound and, 0.3 seconds later, loads the
 * scene chosen by buttonCheck (0 to 9; any other value loads nothing).
 */
using UnityEngine;
using System.Collections;

public class LevelSelectioinButtons : MonoBehaviour {

	public AudioClip buttonsound;
	public int buttonCheck;
	
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so the listener is also off before this
		// setting is ever saved.
		if (PlayerPrefs.GetInt ("TotalsoundOnOff") == 0) { Camera.main.GetComponent<AudioListener> ().enabled = false; }
		Time.timeScale = 1;
	}

	void Update(){
		// Escape loads the scene one build index below the current one.
		if (Input.GetKeyDown(KeyCode.Escape))	
		{ Application.LoadLevel(Application.loadedLevel-1); }
	}

	IEnumerator Delay(float f){
		yield return new WaitForSeconds (f);

		switch (buttonCheck) {
		case (0):Application.LoadLevel("Colosseum"); break;
		case (1):Application.LoadLevel("Calrenor"); break;
		case (2):Application.LoadLevel("Taj"); break;
		case (3):Application.LoadLevel("Pyramid"); break;
		case (4):Application.LoadLevel("China"); break;
		case (5):Application.LoadLevel("Tower"); break;
		case (6):Application.LoadLevel("Liberty"); break;
		case (7):Application.LoadLevel("Bird"); break;
		case (8):Application.LoadLevel("Opera"); break;
		case (9):Application.LoadLevel("Bridge"); break;
		}
	}
	
	void OnClick ()
	{
		audio.PlayOneShot (buttonsound);
		StartCoroutine ("Delay",0.3f);
	}
}

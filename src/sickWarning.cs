using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;

public class sickWarning : MonoBehaviour {
	//alerts player when friends are sick
	public UnityEngine.GUIText LunchDialogue;
	public bool played;
	public float timer;
	public float time = 5f;
	/// <summary>
	/// Set only through events, so it starts false and the warning stays silent until "makeSick"
	/// fires.
	/// </summary>
	private bool sick;
	// Use this for initialization
	void Start () {
		EventManager.StartListening ("makeSick", makeSick);
		EventManager.StartListening ("makeHealthy", makeHealth);
	}

	IEnumerator holdon(){
		Debug.Log ("in wait");
		// Played is cleared at the start of the wait and never set true here.
		played = false;
		yield return new WaitForSeconds (time);
		LunchDialogue.text = "";
	}

	void OnTriggerEnter(Collider hit){
		if (hit.tag == "Player" && sick) {
			LunchDialogue.text = "One of your friends is sick! Avoid anyone looking green!";
			// Each entry restarts the wait, so an earlier one does not clear a later warning early.
			StopAllCoroutines ();
			StartCoroutine (holdon ());
		}
	}

	void makeSick(){
		sick = true;
	}

	void makeHealth(){
		sick = false;
	}
}

/*
 * Prompts the player on entering the trigger and rewards one A press inside it with upSocial and
 * upEnergy events. Leaving without watching fires downEnergy and shows a penalty that the holdon
 * coroutine clears after time seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Events;
using System.Collections.Generic;

public class WatchMovie : MonoBehaviour {
	//lets player watch movie/stream, increases energy and social
	public UnityEngine.GUIText LunchDialogue;
	public bool watched;
	public float time = 5f;
	public bool done;
	void OnTriggerEnter(Collider hit){
		if (hit.tag == "Player")
			LunchDialogue.text = "You are feeling worn-out. You should relax.\n" +
				"Press A to watch a movie with family\n" +
				"Or walk away";
	}

	void OnTriggerStay(Collider hit){
		// GetKeyDown is true only on the press frame, and watched blocks repeat rewards.
		if (hit.tag == "Player" && !watched && Input.GetKeyDown("a")){
			LunchDialogue.text = "You relaxed when you were tired and enjoyed a good movie!\n" + "Energy and Socialization increased!";
			EventManager.TriggerEvent ("upSocial");
			EventManager.TriggerEvent ("upEnergy");
			Debug.Log("pressed A");
			watched = true;
		}
	}

	void OnTriggerExit(Collider hit){
		if (hit.tag != "Player")
			return;
		// StoryFlow clears watched when the task ends; until then, exits after a watch just clear the text.
		if (!watched) {
			Debug.Log("in if");
			StartCoroutine (holdon ());
		} else {
			LunchDialogue.text = "";
		}
		// Set on every player exit, so done does not mean watched.
		done = true;
	}

	IEnumerator holdon(){
		Debug.Log ("in wait");
		LunchDialogue.text = "You didn't relax when you were feeling tired! Energy decreased!";
		EventManager.TriggerEvent ("downEnergy");
		// With the default time of 5, the penalty text stays five seconds.
		yield return new WaitForSeconds (time);
		LunchDialogue.text = "";
		StopCoroutine(holdon());
	}
}

/*
 * Offers a clothing choice while the player stands in this trigger: A lowers energy and B raises
 * it through events, once per component, since dressed is never cleared. Leaving without choosing
 * shows a penalty, lowers energy and clears the text after time seconds. done records that the
 * player has left at least once.
 */
using UnityEngine;
using System.Collections;

public class DressWarm : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool dressed;
	public bool done;
	public float time = 5f;

	// if player colides with this object, offer something to wear
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "It is very cold today. The high is below 30! Get something to wear from the closet\nPress A to put on a light jacket\nPress B to put on a heavy coat, gloves, and a hat\nOr walk away";
		}
	}
	
	// while inside, press a key to get dressed
	void OnTriggerStay (Collider hit) {
		if (hit.tag == "Player" && !dressed) {
			if (Input.GetKeyDown("a"))
			{
				LunchDialogue.text = "A light jacket is not warm enough at this temperature! Energy decreased!";
				EventManager.TriggerEvent("downEnergy");
				Debug.Log("pressed A");
				dressed = true;
			}
			else if (Input.GetKeyDown("b"))
			{
				LunchDialogue.text = "You dressed very warmly for the cold weather with a coat, hat, and gloves! Energy increased!";
				EventManager.TriggerEvent("upEnergy");
				Debug.Log("pressed B");
				dressed = true;
			}
		}
	}

	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			// dressed stays false after an exit without dressing, so every such exit applies the
			// penalty again.
			if(!dressed)
			{
				Debug.Log("in if");
				StartCoroutine(holdon());
			}
			else
				LunchDialogue.text = "";
			done = true;
		}
	}

	IEnumerator holdon(){
		Debug.Log("in wait");
		LunchDialogue.text = "You didn't dress warmly for the cold weather! Energy decreased!";
		EventManager.TriggerEvent("downEnergy");
		// Keeps the penalty text visible for time seconds, 5 by default, in scaled game time.
		yield return new WaitForSeconds(time);
		LunchDialogue.text = "";
		StopCoroutine(holdon());
	}
}

/*
 * Offers the medicine when the player enters. Pressing A while inside raises "upEnergy" once, and
 * leaving without it raises "downEnergy" and shows a message cleared after time seconds.
 */
using UnityEngine;
using System.Collections;

public class TalkToTeacher : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool meds;
	public bool done;
	public float time = 5f;

	// if player colides with this object, offer the medicine
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "Your teacher has your medicine\nPress A to take your medicine\nOr walk away";
		}
	}
	
	// while inside, press a key to take the medicine
	void OnTriggerStay (Collider hit) {
		// meds never resets, so only the first A in this object's life raises the event.
		if (hit.tag == "Player" && !meds) {
			if (Input.GetKeyDown("a"))
			{
				LunchDialogue.text = "You took your medicine! Energy increased!";
				EventManager.TriggerEvent("upEnergy");
				Debug.Log("pressed A");
				meds = true;
			}
		}
	}

	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			if(!meds)
			{
				Debug.Log("in if");
				// StartCoroutine runs the first step at once, so the message and "downEnergy" come
				// on exit; the wait then holds back the clearing for time seconds.
				StartCoroutine(holdon());
			}
			else
				LunchDialogue.text = "";
			done = true;
		}
	}

	IEnumerator holdon(){
		Debug.Log("in wait");
		LunchDialogue.text = "You didn't take your medicine! Energy decreased!";
		EventManager.TriggerEvent("downEnergy");
		yield return new WaitForSeconds(time);
		LunchDialogue.text = "";
		StopCoroutine(holdon());
	}
}

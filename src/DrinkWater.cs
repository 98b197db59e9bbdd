/*
 * Offers water while the player is inside this trigger: pressing A raises energy once per
 * component. Each exit without drinking shows a warning, lowers energy and clears the text after
 * time seconds.
 */
using UnityEngine;
using System.Collections;

public class DrinkWater : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool drank;
	public bool done;
	public float time = 5f;

	// if player colides with this object, offer water
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "Press A to drink water\nor walk away";
		}
	}
	
	// while inside, press a key to drink
	void OnTriggerStay (Collider hit) {
		if (hit.tag == "Player" && !drank) {
			if (Input.GetKeyDown("a"))
			{
				LunchDialogue.text = "You drank water! Way to stay hydrated! Energy increased!";
				EventManager.TriggerEvent("upEnergy");
				Debug.Log("pressed A");
				drank = true;
			}
		}
	}

	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			if(!drank)
			{
				Debug.Log("in if");
				StartCoroutine(holdon());
			}
			else
				LunchDialogue.text = "";
			// Set on every player exit, whether or not they drank.
			done = true;
		}
	}

	IEnumerator holdon(){
		Debug.Log("in wait");
		LunchDialogue.text = "You didn't drink water and are getting dehydrated! Health decreased!";
		EventManager.TriggerEvent("downEnergy");
		// The warning stays up for time seconds, counted in scaled game time.
		yield return new WaitForSeconds(time);
		LunchDialogue.text = "";
		StopCoroutine(holdon());
	}
}

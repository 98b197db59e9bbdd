/*
 * Offers bedtime while the player is inside this trigger: pressing A raises energy once per
 * component. Each exit without sleeping shows a late-night message, lowers energy and clears the
 * text after time seconds.
 */
using UnityEngine;
using System.Collections;

public class GoToSleep : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool slept;
	public bool done;
	public float time = 5f;

	// if player colides with this object, offer to go to bed
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "It is time for bed\nPress A to go to sleep at your normal time\nOr walk away and go to bed later";
		}
	}
	
	// while inside, press a key to go to sleep
	void OnTriggerStay (Collider hit) {
		// slept is never reset here, so after A is pressed the prompt ignores further keys.
		if (hit.tag == "Player" && !slept) {
			if (Input.GetKeyDown("a"))
			{
				LunchDialogue.text = "You stuck to your regularly scheduled bedtime! Energy increased!";
				EventManager.TriggerEvent("upEnergy");
				Debug.Log("pressed A");
				slept = true;
			}
		}
	}

	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			if(!slept)
			{
				Debug.Log("in if");
				StartCoroutine(holdon());
			}
			else
				LunchDialogue.text = "";
			// Marks the visit finished on any player exit.
			done = true;
		}
	}

	IEnumerator holdon(){
		Debug.Log("in wait");
		LunchDialogue.text = "You stayed up too late! Energy decreased!";
		EventManager.TriggerEvent("downEnergy");
		yield return new WaitForSeconds(time);
		LunchDialogue.text = "";
		StopCoroutine(holdon());
	}
}

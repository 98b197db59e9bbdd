using UnityEngine;
using System.Collections;

public class WashHands : MonoBehaviour {
	//lets player wash their hands, changes energy
	public UnityEngine.GUIText LunchDialogue;
	public bool washed;
	public float time = 5f;
	public bool done;

	void OnTriggerEnter(Collider hit){
		if (hit.tag == "Player") {
			//lets player wash hands (increase energy)
			LunchDialogue.text = "You haven't washed your hands in a while.\n" +
				"Press A to wash your hands\n" +
				"Or walk away";
		}
	}

	void OnTriggerStay(Collider hit){
		// GetKeyDown is true only on the press frame, and once washed, further presses do nothing.
		if (hit.tag == "Player" && !washed && Input.GetKeyDown("a")) {
			LunchDialogue.text = "You remembered to wash your hands from germs regularly! Energy increased!";
			EventManager.TriggerEvent ("upEnergy");
			//WashHands sees A is pressed and increases energy
			Debug.Log ("pressed A");
			washed = true;
		}
	}

	void OnTriggerExit(Collider hit){
		if (hit.tag == "Player") {
			if (!washed) {
				//lets player get lowered energy
				Debug.Log("in if");
				// Runs as a coroutine so the penalty message can stay up for "time" seconds after
				// leaving.
				StartCoroutine (holdon ());
			} else {
				LunchDialogue.text = "";
			}
			// Set on the player's exit, washed or not, so done does not mean washed.
			done = true;
		}
	}

	IEnumerator holdon(){
		Debug.Log ("in wait");
		LunchDialogue.text = "You didn't wash your hands from germs regularly! Energy decreased!";
		EventManager.TriggerEvent ("downEnergy");
		// Text is cleared after the wait even if a newer message was shown meanwhile.
		yield return new WaitForSeconds (time);
		LunchDialogue.text = "";
		StopCoroutine(holdon());
	}
}

using UnityEngine;
using System.Collections;

public class RestInShade : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool rested;
	public float timer;
	public bool done;
	public float time = 5f;

	// wait func
	IEnumerator holdon(){
		Debug.Log("in wait");
		rested = false;
		yield return new WaitForSeconds(time);
		LunchDialogue.text = "";
		StopCoroutine(holdon());
	}

	// if player colides with this object, suggest a rest
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "You are feeling worn out after playing with your friends.\nRest on the benches in the shade for a while.";
			StartCoroutine(holdon());
		}
	}
	
	// while inside long enough, the player has rested
	void OnTriggerStay (Collider hit) {
		if (hit.tag == "Player") {
			timer +=Time.deltaTime;
			if (timer > 20 && !rested) {
				LunchDialogue.text = "You rested when you felt tired! Energy increased!";
				EventManager.TriggerEvent("upEnergy");
				rested = true;
			}
		}
	}

	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "";
			timer = 0;
			done = true;
		}
	}
}

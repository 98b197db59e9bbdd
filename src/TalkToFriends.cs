/*
 * Offers a talk when the player enters. Pressing A while inside raises "upSocial" once. Leaving
 * without having talked raises "downSocial" and shows a message that a coroutine clears after time
 * seconds, while leaving after a talk clears the text at once.
 */
using UnityEngine;
using System.Collections;

public class TalkToFriends : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool conversed;
	public bool done;
	public float time = 5f;

	// if player colides with this object, offer to talk with friends
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "Your friends are hanging out at their desks\nPress A to talk with your friends\nOr walk away";
		}
	}
	
	// while inside, press a key to talk
	void OnTriggerStay (Collider hit) {
		// conversed is never reset, so A counts once for this object's life. The A press must land
		// in a Stay frame, since Enter does not read keys.
		if (hit.tag == "Player" && !conversed) {
			if (Input.GetKeyDown("a"))
			{
				LunchDialogue.text = "You spent time talking with your friends! Socialization increased!";
				EventManager.TriggerEvent("upSocial");
				Debug.Log("pressed A");
				conversed = true;
			}
		}
	}

	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			if(!conversed)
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
		LunchDialogue.text = "You didn't spend time with your friends! Socialization decreased!";
		EventManager.TriggerEvent("downSocial");
		yield return new WaitForSeconds(time);
		LunchDialogue.text = "";
		StopCoroutine(holdon());
	}
}

/*
 * Times how long the player stays on the playground. After 35 seconds inside it says they are
 * tired, and leaving at that point earns energy. Staying about 20 seconds longer costs energy and
 * turns off both checks until the next entry. holdon clears the entry and reward messages after
 * time seconds.
 */
using UnityEngine;
using System.Collections;

public class Exercise : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool played;
	public float timer;
	public float timer2;
	public bool done;
	public float time = 5f;
	public bool tookBreak = true;
	public bool secondcheck = true;
	public bool firstcheck = true;

	// wait func
	IEnumerator holdon(){
		Debug.Log("in wait");
		played = false;
		yield return new WaitForSeconds(time);
		LunchDialogue.text = "";
		StopCoroutine(holdon());
	}

	// if player colides with this object, start playing
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "Play with your friends on the playground!";
			// each visit starts rested: the break counts only once tired
			tookBreak = false;
			// Turns both checks back on so a new visit can be judged again.
			firstcheck = secondcheck = true;
			StartCoroutine(holdon());
		}
	}
	
	// while inside, check whether the player takes a break when tired
	void OnTriggerStay (Collider hit) {
		if (hit.tag == "Player") {
			timer += Time.deltaTime;
			if (timer > 35 && firstcheck) {
				// timer2 grows only while this tired branch runs. For example, entering at 0 s
				// gives the tired warning from 35 s and the penalty near 55 s.
				if (timer2 > 20 && secondcheck) {
					LunchDialogue.text = "You didn't take a break when you were tired! Energy decreased!";
					EventManager.TriggerEvent("downEnergy");
					tookBreak = false;
					secondcheck = false;
					firstcheck = false;
					timer = 0f;
					timer2 = 0f;
				} else {
					LunchDialogue.text = "You are feeling tired from playing! Go inside to take a break!";
					tookBreak = true;
					timer2 += Time.deltaTime;
				}
			}
		}
	}

	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			timer = 0;
			timer2 = 0;
			if (tookBreak) {
				LunchDialogue.text = "You played and took a break when you were tired! Energy increased!";
				EventManager.TriggerEvent("upEnergy");
				StartCoroutine(holdon());
			} else
				LunchDialogue.text = "";
			done = true;
		}
	}

}

/*
 * Offers three lunches inside this trigger: A and B lower nutrition and C raises it. Only one pick
 * counts per visit, since packed is reset on entry. Leaving clears the text and sets done, which
 * getDone returns.
 */
using UnityEngine;

public class PackLunch : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool done;
	public bool packed;

	/// <summary>
	/// Returns done, which is true from the first player exit on, since nothing here clears it.
	/// </summary>
	public bool getDone()
	{
		return done;
	}

	// if player colides with this object, offer lunches to pack
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "Time to pack your lunch for the day\nPress A to pack a turkey sandwich, gummies, and potato chips\nPress B to pack pizza, a hot dog, and French fries\nPress C to pack a ham sandwich, grapes, and potato chips";
			packed = false;
		}
	}
	
	// while inside, press a key to pack one lunch
	void OnTriggerStay (Collider hit) {
		// Once packed is set, further key presses in the same visit do nothing.
		if (hit.tag == "Player" && !packed) {
			if (Input.GetKeyDown("a"))
			{
				LunchDialogue.text = "You packed and ubalanced meal with no fruit or vegetables! Nutrition decreased!";
				EventManager.TriggerEvent("downNutrition");
				Debug.Log("pressed A");
				packed = true;
			}
			else if (Input.GetKeyDown("b"))
			{
				LunchDialogue.text = "You packed an unbalanced meal with little nutritional value! Nutrition decreased!";
				EventManager.TriggerEvent("downNutrition");
				packed = true;
			}
			else if (Input.GetKeyDown("c"))
			{
				LunchDialogue.text = "You packed a balanced meal! Nutrition increased!";
				EventManager.TriggerEvent("upNutrition");
				packed = true;
			}
		}
	}
	
	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "";
			done = true;
		}
	}
}

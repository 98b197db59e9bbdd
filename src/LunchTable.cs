/*
 * Offers a lunch choice inside this trigger: A raises nutrition and B lowers it through events,
 * one pick per visit. Leaving clears the text and marks done.
 */
using UnityEngine;

public class LunchTable : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool done;
	public bool picked;

	// if player colides with this object, offer lunch
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "Welcome to lunch!  Would you like to eat carrots or cake?\nPress A for carrots\nPress B for cake";
			// Resetting on entry lets the player pick again on every visit, and each pick sends
			// another event.
			picked = false;
		}
	}
	
	// while inside, press a key to pick one food
	void OnTriggerStay (Collider hit) {
		if (hit.tag == "Player" && !picked) {
			if (Input.GetKeyDown("a"))
			{
				LunchDialogue.text = "You picked carrots! Good choice! nutrition increased!";
				EventManager.TriggerEvent("upNutrition");
				Debug.Log("pressed A");
				picked = true;
			}
			else if (Input.GetKeyDown("b"))
			{
				LunchDialogue.text = "You picked cake!  You should've chosen the healthier option! Nutrition decreased!";
				EventManager.TriggerEvent("downNutrition");
				picked = true;
			}
		}
	}

	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			// Leaving without a pick sends no event.
			LunchDialogue.text = "";
			done = true;
	}
}
}

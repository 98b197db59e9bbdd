using UnityEngine;

public class LunchTable : MonoBehaviour {
	public GUIText LunchDialogue;
	public bool done;

	// if player colides with this object, offer lunch
	void OnTriggerEnter (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "Welcome to lunch!  Would you like to eat carrots or cake?\nPress A for carrots\nPress B for cake";
		}
	}
	
	// while inside, press a key to pick a food
	void OnTriggerStay (Collider hit) {
		if (hit.tag == "Player") {
			if (Input.GetKeyDown("a"))
			{
				LunchDialogue.text = "You picked carrots! Good choice! nutrition increased!";
				EventManager.TriggerEvent("upNutrition");
				Debug.Log("pressed A");
			}
			if (Input.GetKeyDown("b"))
			{
				LunchDialogue.text = "You picked cake!  You should've chosen the healthier option! Nutrition decreased!";
				EventManager.TriggerEvent("downNutrition");
			}
		}
	}

	//bye bye
	void OnTriggerExit (Collider hit) {
		if (hit.tag == "Player") {
			LunchDialogue.text = "";
	}
		done = true;
}
}

/*
 * Logs entry and then logs every physics step while any collider is inside, whatever its tag.
 */
using UnityEngine;

public class Playground : MonoBehaviour {

	void OnTriggerEnter (Collider other)
	{
		Debug.Log ("Entered the playground.");
	}

	void OnTriggerStay (Collider other)
	{
		Debug.Log ("Inside of the playground.");
	}

	void OnTriggerExit (Collider other)
	{
		
	}
}

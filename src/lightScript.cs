using UnityEngine;
using UnityEngine.Events;

public class lightScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Listens for "toDay" and "toNight", not "makeDay" and "makeNight"; both handlers are
		// empty.
		EventManager.StartListening ("toDay", brighten);
		EventManager.StartListening ("toNight", darken);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void brighten(){
	}

	void darken(){
	}
}

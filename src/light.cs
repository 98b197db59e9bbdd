using UnityEngine;
using UnityEngine.Events;

public class light : MonoBehaviour {
	public Light lamp;
	// Use this for initialization
	void Start () {
		// Lamps follow the global day and night events rather than polling the clock.
		EventManager.StartListening ("makeDay", lightup);
		EventManager.StartListening ("makeNight", lightdown);
	}

	void lightup(){
		// Intensity 1 is day-lit; 0 below switches it fully off.
		lamp.intensity = 1;
	}

	void lightdown(){
		lamp.intensity = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;
using UnityEngine.Events;

public class WakeUp : MonoBehaviour {
	//lets player sleep, changes time to day
	public bool done;
	void OnTriggerEnter(Collider hit){
		if(hit.tag == "Player"){
			// Broadcasts to every listener of "makeDay", such as the lamp, before marking this
			// spot done.
			EventManager.TriggerEvent ("makeDay");
			EventManager.TriggerEvent ("setDayMusic");
			done = true;
		}
	}
}

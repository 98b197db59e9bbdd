using UnityEngine;

public class NightmareBehavior : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		EventManager.StartListening("makeDay", kill);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col) {
		if (col.tag == "Orb") {
			die ();
		}
		if (col.tag == "Player") {
			EventManager.TriggerEvent("hitEnergy");
			Destroy(this.gameObject);
		}
	}

	// a destroyed creature no longer answers the day
	void OnDestroy () {
		EventManager.StopListening("makeDay", kill);
	}

	void kill () {
		Destroy(this.gameObject);
	}

	void die () {
		EventManager.TriggerEvent("upCounter");
		Destroy(this.gameObject);
	}
}

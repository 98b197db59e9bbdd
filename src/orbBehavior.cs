/*
 * Pushes the orb along its forward axis every physics step and destroys it on touching anything
 * except orbs or the player.
 */
using UnityEngine;

public class orbBehavior : MonoBehaviour {
	public float thrust;
	public Rigidbody rb;
	// Use this for initialization
	void Start () {
		rb = GetComponent <Rigidbody> ();
	
	}

	void FixedUpdate () { 
		rb.AddForce (transform.forward * thrust);
	}

	void OnTriggerEnter(Collider col) {
		switch (col.tag) {
			case "Orb":
			case "Player":
				break;			
			default:
				Destroy(this.gameObject);
				break;
		}
	}
}

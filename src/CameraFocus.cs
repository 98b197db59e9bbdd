using UnityEngine;

public class CameraFocus : MonoBehaviour {
	public GameObject player;
	
	// Vector3 is piece of data. Camera position is Vector3 in space.
	private Vector3 offset;

	// Use this for initialization
	void Start () {
		offset = transform.position - player.transform.position;
	}
	
	// LateUpdate runs after all Update calls, so the camera reads the player's final position
	void LateUpdate () {
		transform.position = player.transform.position + offset;
	}
}

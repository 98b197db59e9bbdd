using UnityEngine;
 
public class CameraController : MonoBehaviour {
	public GameObject player; // Store reference to player.

	// Vector3 is piece of data. Camera position is Vector3 in space.
	private Vector3 offset; // Space between player and camera, will be meaningful once camera
	// moves with Player.

	// Use this for initialization
	// Method run when we want to have some logic runs when scene is loaded.
	void Start () {
		offset = transform.position - player.transform.position; //  Camera position in our world's space

	}
	
	// Update is called once per frame
	void LateUpdate () {
		// LateUpdate runs after all Update calls, so the camera reads the player's final position
		// for the frame.
		transform.position = player.transform.position + offset; // Camera position is the player's position in space + offset
	}
}

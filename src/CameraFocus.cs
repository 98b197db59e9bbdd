using UnityEngine;

public class CameraFocus : MonoBehaviour {
	public GameObject player;
	
	// Vector3 is piece of data. Camera position is Vector3 in space.
	private Vector3 offset;

	// Use this for initialization
	void Start () {
		offset = transform.position - player.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// In Update, the player may not have moved yet this frame.
		transform.position = player.transform.position + offset;
	}
}

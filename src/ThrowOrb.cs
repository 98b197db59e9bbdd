using UnityEngine;

public class ThrowOrb : MonoBehaviour {
	public GameObject orb;

	// Use this for initialization
	void Start () {
		EventManager.StartListening("throwOrb", throwOrb);
	}
	
	// space asks for a throw; EnergyBars raises "throwOrb" when it is paid for
	void Update () {
		if (Input.GetKeyDown("space"))
			EventManager.TriggerEvent("tryThrow");
	}

	void throwOrb () {
		Instantiate(orb, transform.position, transform.rotation);
	}
}

using UnityEngine;

public class rotRollerTyres : MonoBehaviour {
	// Use this for initialization
	void Start() {

	}

	// Update is called once per frame
	void Update() {
		var speed = GetComponentInParent<Rigidbody>().velocity.magnitude;
		// Spins at a fixed 400° per second, not scaled by speed.
		if (speed > 1) { transform.Rotate(0, 0, Time.deltaTime * -20 * 20); }          
	}
}

using UnityEngine;

/// <summary>
/// Reacts only to objects named "Colliders"; other colliders are ignored.
/// </summary>
public class changeCam : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Colliders")
        {
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}

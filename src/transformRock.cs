/*
 * Trigger that takes in objects tagged "rock": each one is made kinematic and deactivated. If
 * GameManager's parkCounter equals 6 at that moment, the collisionDetector's level-complete screen
 * is shown 5.5 seconds later.
 */
using UnityEngine;

public class transformRock : MonoBehaviour {

	trackGameObjects mainScript;
	collisionDetector  winScript;
	// Use this for initialization
	void Start () {
		mainScript = FindObjectOfType<trackGameObjects> ();
		winScript = FindObjectOfType<collisionDetector> ();
	}

	void OnTriggerEnter (Collider other)
	{
		print (other.gameObject.tag + " = "+ other.gameObject.name);
		if (other.gameObject.tag == "rock") {
			print ("aya");
			other.GetComponent<Rigidbody> ().isKinematic = true;
				other.gameObject.SetActive (false);
			if (GameManager.Instance.parkCounter == 6)
			{
				Invoke ("winGame", 5.5f);
			}
				}


		}

    void winGame ()
    {
        winScript.showLevelCompleted();
    }

	// Update is called once per frame
	void Update () {
	
	}
}

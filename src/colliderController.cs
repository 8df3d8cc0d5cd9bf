using UnityEngine;

public class colliderController : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	/// <summary>
	/// When "Colliders" enters, STANDARD_WOLF3 slides to local x -484.8. It waits 0.5 s, then moves
	/// over 4 s.
	/// </summary>
	void OnTriggerEnter(Collider other) {
        print("gsdfsdfsdf");
        if (other.gameObject.name == "Colliders")
        {
            print("hu ja");
            iTween.MoveTo(GameObject.Find("STANDARD_WOLF3"), iTween.Hash("x", -484.8f, "time", 4.0f, "delay",0.5f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));

       }

    }
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class pointArrow : MonoBehaviour {

	public string name;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	 
		// This runs every frame, so a new ping-pong tween starts each frame.
		iTween.MoveTo (GameObject.Find (name), iTween.Hash ("y", -15f, "time", 0.8f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
}

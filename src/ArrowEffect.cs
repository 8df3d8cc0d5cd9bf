using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

	// Ping-pongs x scale to 0.98 at constant speed, forever.
	iTween.ScaleTo(this.gameObject,iTween.Hash("x",0.98, "loopType",iTween.LoopType.pingPong, "speed",0.1f, "easeType",iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class arrowPointRight : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{
		// Swings local x to 2.95 and back linearly every 0.8 seconds, without stopping.
		iTween.MoveTo(gameObject, iTween.Hash("x", 2.95f,"time", 0.8f, "islocal", true,
		                                      "loopType",iTween.LoopType.pingPong,	
		                                      "easetype", iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () 
	{

	}
}

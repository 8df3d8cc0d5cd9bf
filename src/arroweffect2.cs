using UnityEngine;

public class arroweffect2 : MonoBehaviour 
{
	// Use this for initialization
	public float y;
	void Start () 
	{
	
		// Moves local y to the value set in the inspector and back, 1.5 seconds each way, for as
		// long as the object lives.
		iTween.MoveTo(gameObject, iTween.Hash("y", y, "time", 1.5f, "islocal", true,
		                                      "easetype", iTween.EaseType.linear,
		                            "loopType", iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

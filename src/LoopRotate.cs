/*
 * Starts an endless linear spin chosen by the object's name. dest and camPivot turn around y
 * toward 1080 degrees, three full turns, at speeds 600 and 50; every other object turns around z
 * at speed 100. With loopType loop, each cycle restarts from the starting rotation.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour 
{
	// Use this for initialization
	void Start()
	{
		if (gameObject.name == "dest") 
		{
			iTween.RotateTo (gameObject, iTween.Hash ("y", 1080f,
			                                         "loopType", iTween.LoopType.loop, 
					                                 "speed", 600f, "easeType", iTween.EaseType.linear));
		} 
		else if (gameObject.name == "camPivot")
		{
			iTween.RotateTo (gameObject, iTween.Hash ("y", 1080f,
			                                          "loopType", iTween.LoopType.loop, 
					                                  "speed", 50f, "easeType", iTween.EaseType.linear));
		}
		else 
		{
			iTween.RotateTo (gameObject, iTween.Hash ("z", 1080f,
			                                          "loopType", iTween.LoopType.loop, 
			                                          "speed", 100f, "easeType", iTween.EaseType.linear));
		}
	}

	// Update is called once per frame
	void Update () 
	{

	}
}

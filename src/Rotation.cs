using UnityEngine;

public class Rotation : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{
		// Applies a 5-degree z offset before the tween starts.
		gameObject.transform.Rotate (new Vector3 (0, 0, 5) ); 
		// No loop type, so this runs once: 15000 degrees at 20 per second takes about 750 seconds.
		iTween.RotateTo(gameObject, iTween.Hash("z", -15000f,
		                                        "speed", 20f, 
		                                        "easeType", iTween.EaseType.linear));
	}

	// Update is called once per frame
	void Update () 
	{

	}
}

/*
 * Rotates this object on one named axis to a target angle after a half-second delay, then removes
 * this component. The static isSlideEffectDone flag is shared by every instance. slideEffect
 * clears it and rotateDone sets it again, so callers can poll it to wait for the rotation to
 * finish.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour 
{
	float angle;
	float time;
	float speed;
	string axis;

	public SlideEffect(float angle,float time,float speed,string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	// Use this for initialization
	void Start ()
	{

	}

	public static  bool isSlideEffectDone = true;

	IEnumerator slideEffect(float angle,float time,float speed,string axis)
	{

		isSlideEffectDone = false;
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (gameObject, iTween.Hash(axis, angle,"time", time,
		                                         "speed", speed,
		                                         "onComplete", "rotateDone",
		                                         "onCompleteTarget", gameObject)); 
		yield return new WaitForSeconds (time);
		Destroy (gameObject.GetComponent<SlideEffect> ()); 
	}

	public static void rotateDone () 
	{
		isSlideEffectDone = true;

	}

	~SlideEffect() 
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}

	// Update is called once per frame
	void Update () 
	{
	}
}

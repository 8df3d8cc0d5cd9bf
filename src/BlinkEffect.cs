/*
 * Flickers a tk2dSprite between full and half opacity, holding each state for a random 0–1 second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlinkEffect : MonoBehaviour {

	private float time;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(blinkEffect());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	IEnumerator blinkEffect()
	{
		
		this.gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		time = Random.Range(0,1f);
		yield return new WaitForSeconds(time);
		
		this.gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
		time = Random.Range(0,1f);
		yield return new WaitForSeconds(time);
		
		// Each pass starts a fresh coroutine, so blinking never stops while the object is active.
		StartCoroutine(blinkEffect());
	}
}

/*
 * Blinks this tk2d sprite: visible for 1.5 s, then invisible for 0.8 s, repeating.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class transparentEffect : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        StartCoroutine(changeAlpha());
	}

    void OnEnable()
    {
        StartCoroutine(changeAlpha());
    }

    IEnumerator changeAlpha()
    {
        yield return new WaitForSeconds(1.5f);
        GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);

        yield return new WaitForSeconds(0.8f);
        GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);

        // Each cycle launches the next one and then ends.
        StartCoroutine(changeAlpha());
    }

	// Update is called once per frame
	void Update ()
    {
		
	}
}

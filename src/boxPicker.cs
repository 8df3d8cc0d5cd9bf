/*
 * Picks up a crate. When an object tagged "box" enters this trigger and no crate is held, it sets
 * GameManager's shared pickCrate flag and holds vehicles[6] kinematic for 1.2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boxPicker : MonoBehaviour
{
    int countBoxes;
    GameObject box;
    trackGameObjects mainScript;

	// Use this for initialization
	void Start ()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
        countBoxes = 0;
	}

    void OnTriggerEnter(Collider other)
    {
        // pickCrate blocks a second pickup until dropBoxes clears it.
        if(other.gameObject.tag == "box" && !GameManager.Instance.pickCrate)
        {
            mainScript.vehicles[6].GetComponent<Rigidbody>().isKinematic = true;
            countBoxes++;
            GameManager.Instance.pickCrate = true;
            box = other.gameObject;
            StartCoroutine(palceBoxes());
        }
    }

    IEnumerator palceBoxes()
    {
        // The two waits add up to 1.2 s before physics resumes.
        yield return new WaitForSeconds(0.2f);
        yield return new WaitForSeconds(1f);
        mainScript.vehicles[6].GetComponent<Rigidbody>().isKinematic = false;
    }

	// Update is called once per frame
	void Update ()
    {
		
	}
}

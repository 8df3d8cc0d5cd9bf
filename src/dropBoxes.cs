/*
 * Counts crates delivered into this trigger and ends the level on the fourth. A delivery counts
 * only while GameManager's pickCrate flag is set, and clearing the flag lets the next crate be
 * picked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class dropBoxes : MonoBehaviour
{
    int countBoxes;
    GameObject box;
    trackGameObjects mainScript; 
    collisionDetector winScript;
	// Use this for initialization
	void Start ()
    {
        winScript = FindObjectOfType<collisionDetector>();
        mainScript = FindObjectOfType<trackGameObjects>();
        countBoxes = 0;
	}

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "box" && GameManager.Instance.pickCrate)
        {
            // Untagging stops this crate from triggering this drop zone or the picker again.
            other.gameObject.tag = "Untagged";
            GameManager.Instance.pickCrate = false;
            box = other.gameObject;
            countBoxes++;
            StartCoroutine(showBoxes());
        }
    }

    IEnumerator showBoxes()
    {
        yield return new WaitForSeconds(0.2f);
        // Only the exact fourth delivery ends the level, 0.2 s after it lands.
        if(countBoxes == 4)
        {
            mainScript.hideEveryControl();
            winScript.showLevelCompleted();
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}

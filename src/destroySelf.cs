using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Destroys its GameObject timeTodestroy seconds after Start; zero waits about one frame.
/// </summary>
public class destroySelf : MonoBehaviour
{
    public float timeTodestroy;
	// Use this for initialization
	void Start ()
    {
        StartCoroutine(destroyObjects());	
	}

    IEnumerator destroyObjects()
    {
        yield return new WaitForSeconds(timeTodestroy);
        Destroy(gameObject);
    }

    // Update is called once per frame
    void Update ()
    {
		
	}
}

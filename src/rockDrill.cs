/*
 * Times how long a collider tagged "driller" stays in contact with this object and sets a one-time
 * flag once the total exceeds 1.5 s.
 */
using UnityEngine;

public class rockDrill : MonoBehaviour
{
    float timeToDrill;
    bool drilling, once;
    trackGameObjects mainScript;
    collisionDetector winScript;
    Vector3 pos;

	// Use this for initialization
	void Start ()
    {
        winScript = FindObjectOfType<collisionDetector>();
        mainScript = FindObjectOfType<trackGameObjects>();
        drilling = once = false;
        timeToDrill = 0;
	}

    void OnCollisionStay(Collision other)
    {
        if(other.collider.tag == "driller")
        {
            drilling = true;
            // Keeps the first contact point from the latest frame of contact.
            pos = other.contacts[0].point;
        }
    }

    void OnCollisionExit(Collision other)
    {
        if (other.collider.tag == "driller")
        {
            drilling = false;
        }
    }

	// Update is called once per frame
	void Update ()
    {

        if(drilling)
        {
            // Exit clears drilling but not the timer, so contact time adds up over separate
            // touches.
            timeToDrill += Time.deltaTime;
            if(timeToDrill > 1.5f && !once)
            {
                once = true;
            }
        }
	}
}

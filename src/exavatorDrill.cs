/*
 * Times how long a collider tagged "exJaw" stays in contact with this object and, once the total
 * passes 0.5 s, sets a one-time flag.
 */
using UnityEngine;

public class exavatorDrill : MonoBehaviour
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
        if(other.collider.tag == "exJaw")
        {
            drilling = true;
            // Keeps the first contact point of the latest contact frame.
            pos = other.contacts[0].point;
        }
    }

    void OnCollisionExit(Collision other)
    {
        if (other.collider.tag == "exJaw")
        {
            drilling = false;
        }
    }

	// Update is called once per frame
	void Update ()
    {

        if(drilling)
        {
            // Exit clears drilling but never the timer, so time adds up across separate contacts.
            timeToDrill += Time.deltaTime;
            if(timeToDrill > 0.5f && !once)
            {
                once = true;
            }
        }
	}
}

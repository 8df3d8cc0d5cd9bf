/*
 * Reacts to 2D trigger contacts: whatever enters this object's trigger is destroyed. If the
 * object's name is one of crack1 to crack11, the particle systems tied to that crack are started.
 * Each crack name maps to a fixed set of scene objects, crackParticle1 to crackParticle20, found
 * by name, with one to three systems per crack. The script keeps no state of its own; the only
 * thing checked between contacts is each particle system's playing flag, so a repeated hit does
 * not restart an effect that is still running.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Unity calls this when another 2D collider enters this object's trigger collider; one of the
    /// two colliders must be marked as a trigger and at least one side needs a Rigidbody2D.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {

        // Both names are logged on every contact, including contacts with objects that match no
        // crack name.
        Debug.Log("Trigger " + gameObject.name);
        Debug.Log("Trigger " + other.gameObject.name);

        // Destroy takes effect only at the end of the frame, so other and its name stay readable
        // for the comparisons below; the object is removed whatever its name is.
        Destroy(other.gameObject);
        // Names are compared exactly and case-sensitively, and only the first matching branch
        // runs; an unmatched name only destroys the object.
        if (other.transform.name == "crack1")
        {
            Debug.Log("crack1*******");
            // Each system is started only when it is not already playing. GameObject.Find scans
            // the scene for an active object with that name on every call. If none exists it
            // returns null and the chained call throws, which ends this handler after the Destroy
            // above has already been queued.
            if (GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().Play();
            }
            if (GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack2")
        {
            // crack2 starts three systems, crackParticle3, 4 and 5, and writes its log between the
            // first and second.
            if (GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().Play();
            }
            Debug.Log("crack2");
            if (GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().Play();
            }
            if (GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack3")
        {
            if (GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack4")
        {
            if (GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().Play();
            }
            if (GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack5")
        {
            if (GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack6")
        {
            // Like crack2, crack6 starts three systems, crackParticle10 to 12; every other crack
            // starts one or two.
            if (GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().Play();
            }
            if (GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().Play();
            }
            if (GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack7")
        {
            if (GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().Play();
            }
            if (GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack8")
        {
            if (GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack9")
        {
            if (GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack10")
        {
            if (GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().Play();
            }
            if (GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().Play();
            }
        }
        else if (other.transform.name == "crack11")
        {
            if (GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().Play();
            }
            if (GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().Play();
            }
        }

    }

    /// <summary>
    /// Left empty; all behaviour runs from the trigger callback.
    /// </summary>
    void Update()
    {

    }
}

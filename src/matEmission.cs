/*
 * Blinks emission on this object's first material, one second on and one second off, for as long
 * as the object is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class matEmission : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(glow());
    }
    IEnumerator glow()
    {
        gameObject.GetComponent<MeshRenderer>().materials[0].EnableKeyword("_EMISSION");
        yield return new WaitForSeconds(1);
        gameObject.GetComponent<MeshRenderer>().materials[0].DisableKeyword("_EMISSION");
        yield return new WaitForSeconds(1);
        // Each cycle starts the next one and then ends.
        StartCoroutine(glow());
    }
}

/*
 * Pulses this object between its scale and 1.1 on every axis, 0.5 seconds each way, forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "z", 1.1f, "time", 0.5f,
            "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
    }
}

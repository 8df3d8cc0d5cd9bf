/*
 * Pulses this object's x and y scale toward 0.025 with elastic easing, ping-ponging every half
 * second.
 */
using UnityEngine;

public class scaleArrow : MonoBehaviour
{
    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0.025f, "y", 0.025f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
    }

    // Update is called once per frame
    void Update()
    {

    }
}

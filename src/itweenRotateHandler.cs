/*
 * Starts one iTween rotation of this object about a single axis when it starts. objectAxis picks
 * the Euler component of rotationValues to turn to, and objectRotType picks play-once, ping-pong
 * or repeating. timeValue and delayValue set the duration and the start delay in seconds, always
 * with linear easing.
 */
using UnityEngine;
using DG.Tweening;

public class itweenRotateHandler : MonoBehaviour
{
    public enum rotateAixs { x, y, z };
    public enum rotateType { linear, pingpong, loop}
    public rotateAixs objectAxis;
    public rotateType objectRotType;
    /// <summary>
    /// Euler angles in degrees; only the component for objectAxis is used.
    /// </summary>
    public Vector3 rotationValues;
    public float timeValue;
    public float delayValue;
	// Use this for initialization
	void Start ()
    {
        // Ping-pong turns to the target angle and back repeatedly; y 90 with time 1 swings to 90
        // in 1 s and back in 1 s.
        if (objectAxis == rotateAixs.x && objectRotType == rotateType.pingpong)
        {
            // Unlike the move handler, no "islocal" key is passed, so iTween's default rotation
            // space applies.
            iTween.RotateTo(gameObject, iTween.Hash("x", rotationValues.x, "time", timeValue,
            "delay", delayValue, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == rotateAixs.y && objectRotType == rotateType.pingpong)
        {
            iTween.RotateTo(gameObject, iTween.Hash("y", rotationValues.y, "time", timeValue,
            "delay", delayValue, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == rotateAixs.z && objectRotType == rotateType.pingpong)
        {
            iTween.RotateTo(gameObject, iTween.Hash("z", rotationValues.z, "time", timeValue,
            "delay", delayValue, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == rotateAixs.x && objectRotType == rotateType.loop)
        {
            // Loop turns to the target, then snaps back to the starting angle each cycle.
            iTween.RotateTo(gameObject, iTween.Hash("x", rotationValues.x, "time", timeValue,
            "delay", delayValue, "loopType", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == rotateAixs.y && objectRotType == rotateType.loop)
        {
            iTween.RotateTo(gameObject, iTween.Hash("y", rotationValues.y, "time", timeValue,
            "delay", delayValue, "loopType", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == rotateAixs.z && objectRotType == rotateType.loop)
        {
            iTween.RotateTo(gameObject, iTween.Hash("z", rotationValues.z, "time", timeValue,
            "delay", delayValue, "loopType", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == rotateAixs.x && objectRotType == rotateType.linear)
        {
            // Linear turns once and stays at the target angle.
            iTween.RotateTo(gameObject, iTween.Hash("x", rotationValues.x, "time", timeValue,
            "delay", delayValue, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == rotateAixs.y && objectRotType == rotateType.linear)
        {
            iTween.RotateTo(gameObject, iTween.Hash("y", rotationValues.y, "time", timeValue,
            "delay", delayValue, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == rotateAixs.z && objectRotType == rotateType.linear)
        {
            iTween.RotateTo(gameObject, iTween.Hash("z", rotationValues.z, "time", timeValue,
            "delay", delayValue, "easetype", iTween.EaseType.linear));
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}

/*
 * Starts one iTween movement of this object along a single local axis when it starts. objectAxis
 * picks which component of moveValues is the target. objectMoveType picks play-once, ping-pong or
 * repeating. timeValue and delayValue give the duration and the start delay in seconds, and all
 * nine combinations use linear easing.
 */
using UnityEngine;
using DG.Tweening;

public class itweenMoveHandler : MonoBehaviour
{
    public enum moveAixs { x, y, z};
    public enum moveType { linear, pingpong, loop}
    public moveAixs objectAxis;
    public moveType objectMoveType;
    /// <summary>
    /// Only the component matching objectAxis is read; the other two are ignored.
    /// </summary>
    public Vector3 moveValues;
    public float timeValue;
    public float delayValue;
	// Use this for initialization
	void Start ()
    {
        // Ping-pong moves to the target and back repeatedly. With x, moveValues.x 5 and time 2,
        // the object goes from its current local x to 5 in 2 s, then back in 2 s.
        if (objectAxis == moveAixs.x && objectMoveType == moveType.pingpong)
        {
            // "islocal" true makes the target a localPosition value, relative to the parent.
            iTween.MoveTo(gameObject, iTween.Hash("x", moveValues.x, "time", timeValue,
            "islocal", true, "delay", delayValue, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == moveAixs.y && objectMoveType == moveType.pingpong)
        {
            iTween.MoveTo(gameObject, iTween.Hash("y", moveValues.y, "time", timeValue,
            "islocal", true, "delay", delayValue, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == moveAixs.z && objectMoveType == moveType.pingpong)
        {
            iTween.MoveTo(gameObject, iTween.Hash("z", moveValues.z, "time", timeValue,
            "islocal", true, "delay", delayValue, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == moveAixs.x && objectMoveType == moveType.loop)
        {
            // Loop moves to the target, then restarts from the starting position each cycle.
            iTween.MoveTo(gameObject, iTween.Hash("x", moveValues.x, "time", timeValue,
            "islocal", true, "delay", delayValue, "loopType", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == moveAixs.y && objectMoveType == moveType.loop)
        {
            iTween.MoveTo(gameObject, iTween.Hash("y", moveValues.y, "time", timeValue,
            "islocal", true, "delay", delayValue, "loopType", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == moveAixs.z && objectMoveType == moveType.loop)
        {
            iTween.MoveTo(gameObject, iTween.Hash("z", moveValues.z, "time", timeValue,
            "islocal", true, "delay", delayValue, "loopType", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == moveAixs.x && objectMoveType == moveType.linear)
        {
            // Linear plays once and leaves the object at the target.
            iTween.MoveTo(gameObject, iTween.Hash("x", moveValues.x, "time", timeValue,
            "islocal", true, "delay", delayValue, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == moveAixs.y && objectMoveType == moveType.linear)
        {
            iTween.MoveTo(gameObject, iTween.Hash("y", moveValues.y, "time", timeValue,
            "islocal", true, "delay", delayValue, "easetype", iTween.EaseType.linear));
        }
        else if (objectAxis == moveAixs.z && objectMoveType == moveType.linear)
        {
            iTween.MoveTo(gameObject, iTween.Hash("z", moveValues.z, "time", timeValue,
            "islocal", true, "delay", delayValue, "easetype", iTween.EaseType.linear));
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}

using UnityEngine;

public class moveParking : MonoBehaviour
{
    // Use this for initialization
    public float yPos;
    public float time2Complete;
    void Start()
    {
        // Bobs between the start height and local yPos, back and forth without end.
        iTween.MoveTo(this.gameObject, iTween.Hash("y", yPos, "islocal", true, "time", time2Complete, "easetype", iTween.EaseType.easeInOutSine, "loopType", iTween.LoopType.pingPong));

    }

    // Update is called once per frame
    void Update()
    {

    }
}

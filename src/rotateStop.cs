using UnityEngine;

public class rotateStop : MonoBehaviour
{
    void Start()
    {
        // Spins Stop 3D to 1080 degrees (three full turns) at speed 100, repeating forever.
        iTween.RotateTo(GameObject.Find("Stop 3D"), iTween.Hash("y", 1080f, "loopType", iTween.LoopType.loop, "speed", 100f, "easeType", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {

    }
}

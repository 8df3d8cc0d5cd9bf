using UnityEngine;

public class showDest : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShowDest()
    {

        // Grows destPoint to full size after 0.5 seconds; hidetags then shrinks it after another 4
        // seconds.
        iTween.ScaleTo(GameObject.Find("destPoint"), iTween.Hash("x", 1.0f, "y", 1.0f, "z", 1f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "hidetags", "oncompletetarget", gameObject));

    }

    void hidetags()
    {
        iTween.ScaleTo(GameObject.Find("destPoint"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 1.0f, "delay", 4f, "easetype", iTween.EaseType.linear));
    }
}

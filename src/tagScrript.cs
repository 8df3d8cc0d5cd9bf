/*
 * On level 2, while firsttimetag and showtag are set, objects "tag1" to "tag5" grow to full scale
 * and later shrink back.
 */
using UnityEngine;

public class tagScrript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.Instance.firsttimetag && GameManager.Instance.showtag && PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 2)
        {
            for (int i = 1; i <= 5; i++)
            {
                iTween.ScaleTo(GameObject.Find("tag" + i), iTween.Hash("x", 1.0f, "y", 1.0f, "z", 1f, "time", 1.0f, "delay", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "hidetags", "oncompletetarget", gameObject));
            }

            // Clearing firsttimetag stops Update from restarting the tweens on every frame.
            GameManager.Instance.firsttimetag = false;
        }
    }

    /// <summary>
    /// iTween calls this as each scale-up finishes; each call shrinks all five tags after four
    /// seconds.
    /// </summary>
    void hidetags()
    {
        for (int i = 1; i <= 5; i++)
        {
            iTween.ScaleTo(GameObject.Find("tag" + i), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 1.0f, "delay", 4f, "easetype", iTween.EaseType.linear));
        }
    }
}

/*
 * Animates this object's scale, picking the target by the object's name: after a half-second delay
 * it tweens linearly for four seconds, and iTween then calls enableScale1, which snaps the scale
 * to a different value, also chosen by name. The tween is started from both Start and OnEnable.
 */
using UnityEngine;

public class scaleSalt : MonoBehaviour {
	// Use this for initialization
	void Start () {
        setScale();	
	}

    void OnEnable() {
        setScale();
    }

    void setScale() {
        if (gameObject.name == "salt3")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.3f, "y", 0.72f, "z", 0.42f
            , "time", 4f, "delay", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "enableScale1", "oncompletetarget", gameObject));
        }
        else if (gameObject.name == "salt2")
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.0f, "y", 0.0f, "z", 0.0f
                , "time", 4f, "delay", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "enableScale1", "oncompletetarget", gameObject));
        }
        else
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 0.36f, "y", 0.31f, "z", 0.31f
               , "time", 4f, "delay", .5f, "easetype", iTween.EaseType.linear, "oncomplete", "enableScale1", "oncompletetarget", gameObject));
        }
    }
    /// <summary>
    /// iTween calls this by name through "oncomplete" on the object given as "oncompletetarget", so
    /// renaming it breaks the callback even though it is private. For salt2, the object shrinks to
    /// zero and then jumps to (.38, .33, .33); the other names grow and then snap to zero.
    /// </summary>
    private void enableScale1() {
        print("scale Set");
        if (gameObject.name == "salt3")
        {
            gameObject.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        }
        else if(gameObject.name == "salt2")
        {
            gameObject.transform.localScale = new Vector3(.38f, .33f, .33f);
        }
        else
        {
            gameObject.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}

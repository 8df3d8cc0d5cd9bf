/*
 * Keeps a single background-sound object across scene loads: the first instance registers and
 * persists, and later copies destroy themselves in Awake.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {


    private static BgSoundController instance = null;
    public static BgSoundController Instance { get { return instance; } }
	
     void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }
	
}

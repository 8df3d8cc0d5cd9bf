using UnityEngine;

public class hurdleDectecter : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// A hit on a hurdle or traffic car ends the game once. The crashed flag blocks further hits
    /// from calling GameOver again.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "hurdle" || other.gameObject.tag == "TrafficCar")
        {
            if (!GameObject.Find("Track").GetComponent<trackGameObjects>().crashed && !GameObject.Find("Track").GetComponent<trackGameObjects>().pause)
            {
                print("GameOver");
                GameObject.Find("Track").GetComponent<trackGameObjects>().crashed = true;
                Handheld.Vibrate();
                GameObject.Find("Track").GetComponent<trackGameObjects>().GameOver();
            }
        }
        // While paused, game over comes 1.3 s later through Invoke, which runs on scaled time.
        // crashed is set only when harrja runs, so a later hit replaces the pending call.
        if (other.gameObject.tag == "hurdle" || other.gameObject.tag == "TrafficCar")
        {
            if (!GameObject.Find("Track").GetComponent<trackGameObjects>().crashed && GameObject.Find("Track").GetComponent<trackGameObjects>().pause)
            {
                print("GameOver");
                CancelInvoke("harrja");
                Invoke("harrja", 1.3f);
            }
        }
    }
    void harrja()
    {
        GameObject.Find("Track").GetComponent<trackGameObjects>().crashed = true;
        Handheld.Vibrate();
        GameObject.Find("Track").GetComponent<trackGameObjects>().GameOver();
    }
}

/*
 * On the first trigger entry by any collider, the device vibrates and the game ends, unless
 * Track's trackGameObjects is already crashed or out of time.
 */
using UnityEngine;

public class waterGameOver : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (!GameObject.Find("Track").GetComponent<trackGameObjects>().crashed && !GameObject.Find("Track").GetComponent<trackGameObjects>().timeOver)
        {
            // Setting crashed before GameOver makes later entries fail the check.
            GameObject.Find("Track").GetComponent<trackGameObjects>().crashed = true;
            Handheld.Vibrate();
            GameObject.Find("Track").GetComponent<trackGameObjects>().GameOver();
        }
    }

    void Update()
    {

    }
}

/*
 * Ends the run when objects tagged rock or box enter this trigger. The third such entry while the
 * track is not yet crashed marks it crashed, vibrates the device and calls GameOver on the Track
 * object's trackGameObjects.
 */
using UnityEngine;

public class terrainGameOver : MonoBehaviour
{
    private int counter;
    // Start is called before the first frame update
    void Start()
    {
        counter = 0;
    }

    private void OnTriggerEnter(Collider other)
    {
            if (other.gameObject.tag == "rock" || other.gameObject.tag == "box")
            {
                if (!GameObject.Find("Track").GetComponent<trackGameObjects>().crashed)
                {
                    print("GameOver");
                    counter++;
                    // counter is never reset, so the first two entries only print and the third
                    // triggers game over.
                    if (counter > 2)
                    {
                        GameObject.Find("Track").GetComponent<trackGameObjects>().crashed = true;
                        Handheld.Vibrate();
                        GameObject.Find("Track").GetComponent<trackGameObjects>().GameOver();
                    }
                }
                   
            }


    }
    // Update is called once per frame
    void Update()
    {
        
    }
}

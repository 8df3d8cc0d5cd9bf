/*
 * Routes trigger entries on a track collider to the shared trackGameObjects instance, with the
 * Inspector-set colType choosing which lap event fires. A finishLine counts laps for both the
 * player and objects tagged "enemy", while midline, reseter and postFinish react only to the
 * player. mainScript is looked up once in Start, so the scene must contain a trackGameObjects
 * before any of these triggers fire.
 */
using UnityEngine;

public class G8_FinishLine : MonoBehaviour {

    public enum finishType
    {
        finishLine, reseter, midline, postFinish
    }
    trackGameObjects mainScript;

    public finishType colType;

    void Start()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
    }

    void OnTriggerEnter(Collider other)
    {
        if(colType == finishType.finishLine)
        {
            if (other.tag == "enemy")
            {
                Debug.Log("Collide: " + other.name);
                // Opponents are counted per object by passing their GameObject, while the player
                // goes through the separate increaseLap call.
                mainScript.countEnemyLap(other.transform.gameObject);
            }
            else if (other.tag == "Player")
            {
                print("Finsih Point");
                mainScript.increaseLap();
            }
        }
        else if(colType == finishType.midline)
        {
            if(other.tag == "Player")
            {
                // At the midline of the final lap (lap == totalLaps) the start flag is swapped
                // for the end flag.
                if(mainScript.totalLaps == mainScript.lap)
                {
                    mainScript.startEndFlag[0].SetActive(false);
                    mainScript.startEndFlag[1].SetActive(true);
                }
                // midWay runs on every player crossing of the midline, not only on the final lap.
                mainScript.midWay();
            }
        }
        else if (colType == finishType.reseter)
        {
            if (other.tag == "Player")
            {
                mainScript.resetWay();
            }
        }
        else if(colType == finishType.postFinish)
        {
            if (other.tag == "Player")
            {
                mainScript.postWay();
            }
        }
    }
}

/*
 * Turns the children of one parent into a chain of checkpoints that the player collects in order.
 * Entering the active child counts it in GameManager.checkPointCounter, stores its pose as the
 * respawn point, hides it and shows the next sibling. When the counter reaches the child count,
 * allCheckPoints is set. once stops a checkpoint from counting twice and is cleared again when the
 * checkpoint is re-enabled.
 */
using UnityEngine;

public class countPoints : MonoBehaviour
{

    bool once;
    // Use this for initialization
    void Start()
    {
        once = false;
    }
    void OnEnable()
    {
        once = false;
    }

    void OnTriggerEnter(Collider other)
    {


        if (other.gameObject.tag == "Player" && !once && GameManager.Instance.checkPointCounter < gameObject.transform.parent.gameObject.transform.childCount)
        {
            GameObject.Find("collectSound").GetComponent<AudioSource>().Play();
            GameManager.Instance.checkPointCounter++;
            GameManager.Instance.carRespawnPos = this.gameObject.transform.position;
            GameManager.Instance.carRespawnRot = this.gameObject.transform.eulerAngles;
            // Hides the child at counter - 1, which is this checkpoint when children are ordered
            // to match the counter; for example, counter 2 becoming 3 hides child 2 and shows
            // child 3.
            gameObject.transform.parent.gameObject.transform.GetChild(GameManager.Instance.checkPointCounter - 1).gameObject.SetActive(false);
            // Guards the next index; with 5 children, reaching counter 5 shows nothing and sets
            // allCheckPoints instead.
            if (GameManager.Instance.checkPointCounter + 1 <= gameObject.transform.parent.gameObject.transform.childCount)
            {
                gameObject.transform.parent.gameObject.transform.GetChild(GameManager.Instance.checkPointCounter).gameObject.SetActive(true);
            }

            if (GameManager.Instance.checkPointCounter == gameObject.transform.parent.gameObject.transform.childCount)
            {
                GameManager.Instance.allCheckPoints = true;
            }
            once = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

   
}

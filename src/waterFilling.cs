/*
 * Each frame while GameManager.showWaterBar is false, the player's distance to this object and
 * GameManager.decreaseWater decide whether the "waterFullTxt" label shows. Near the object, a
 * value below 1 hides the label and a value of 1 or more shows it at scale 2. Away from it, a full
 * value hides the label. LevelDialogIn sets the shared stopWaterFilling flag.
 */
using UnityEngine;

public class waterFilling : MonoBehaviour
{

    public float speed = 0.5f;
    public GameObject bar, filling, player;


    float increse;
    float increse2;

    float increaseWaterBar;
    float xDist;
    float zDist;
    float y_euler;

    bool once;

    trackGameObjects mainScript;

    public bool stopIncreasingWaterBar;

    // Use this for initialization
    void Start()
    {
        stopIncreasingWaterBar = false;
        increaseWaterBar = 0;
        mainScript = GameObject.FindObjectOfType<trackGameObjects>();
        once = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (!GameManager.Instance.showWaterBar)
        {


            zDist = Vector3.Distance(player.transform.position, gameObject.transform.position);
            y_euler = player.transform.eulerAngles.y - gameObject.transform.eulerAngles.y;

            if (zDist >= -3.5f && zDist <= 3.5f)
            {
                {
                    // For example, 0.4 hides the label, while 1.0 takes the else branch, clears
                    // stopIncreasingWaterBar and shows the label at scale 2.
                    if (GameManager.Instance.decreaseWater < 1.0f)
                    {
                        print("Tester");
                        GameObject.Find("waterFullTxt").transform.localScale = Vector3.zero;
                        if (!GameManager.Instance.stopWaterFilling)
                        {
                            if (GameManager.Instance.decreaseWater <= 1)
                            {

                                if (!stopIncreasingWaterBar)
                                {
                                    print("IncreaseWater" + GameManager.Instance.decreaseWater);
                                }


                            }
                            if (GameManager.Instance.decreaseWater >= 1.0f)
                            {
                                stopIncreasingWaterBar = true;
                            }
                        }
                    }
                    else if (GameManager.Instance.decreaseWater >= 1.0f)
                    {
                        stopIncreasingWaterBar = false;
                        GameObject.Find("waterFullTxt").transform.localScale = new Vector3(2, 2, 2);
                    }

                }
            }
            else
            {
                // A full value hides the label again once the player is more than 3.5 units away.
                if (GameManager.Instance.decreaseWater >= 1.0f)
                {
                    GameObject.Find("waterFullTxt").transform.localScale = Vector3.zero;
                }
            }

        }
    }

    /// <summary>
    /// Sets stopWaterFilling, which stops the near-object branch from reaching its filling checks.
    /// </summary>
    void LevelDialogIn()
    {
        if (!GameManager.Instance.stopWaterFilling)
        {
            GameManager.Instance.stopWaterFilling = true;
        }
    }
}

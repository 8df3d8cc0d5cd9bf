/*
 * Fills a progress bar while the player stays within 2.5 units of this object and opens the level
 * dialog when the bar is full. The fill is the height of a tk2dClippedSprite's ClipRect, driven by
 * increse. LevelDialogIn switches GameManager into its stopped, water-control and map state,
 * freezes the player's Rigidbody and empties the bar. GameManager.Instance.stopEnter gates both
 * Update and LevelDialogIn, so the dialog opens only once until that flag is cleared elsewhere.
 */
using UnityEngine;

public class checkDistance : MonoBehaviour
{

    public GameObject bar;
    public GameObject filling;
    public GameObject player;
    public float speed = 0.5f;
    private float increse;
    private float increse2;
    float xDist, zDist;
    float y_euler;
    bool once;
    trackGameObjects mainScript;


    // Use this for initialization
    void Start()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
        once = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (!GameManager.Instance.stopEnter)
        {
            zDist = Vector3.Distance(player.transform.position, this.gameObject.transform.position);
            // Wrapped into -190 to 170, so a yaw of 355 against 5 reads -10.
            y_euler = Mathf.Repeat(player.transform.eulerAngles.y - this.gameObject.transform.eulerAngles.y + 190, 360) - 190;

            // Vector3.Distance is never negative, so this only tests for 2.5 or less.
            if (zDist >= -2.5f && zDist <= 2.5f)
            {
                bar.SetActive(true);
                // When the player is near but not aligned, the fill grows only until increse
                // passes 0.5.
                if (increse < 0.5f)
                {
                    filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0,0,1, increse += Time.deltaTime * speed);
                }
                // Aligned within 10 degrees either way, or facing roughly opposite: increse keeps
                // growing and the height shown is increse / 2, which reaches 1 once increse
                // reaches 2. While increse is under 0.5, both branches add to it in the same
                // frame.
                if (y_euler >= -10 && y_euler <= 10 || y_euler <= -172 && y_euler >= -190)
                {
                    bar.SetActive(true);
                    filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 1,(increse += Time.deltaTime * speed) / 2);
                }
                if (bar.activeSelf)
                {
                    if (filling.GetComponent<tk2dClippedSprite>().ClipRect.height >= 1)
                    {
                        LevelDialogIn();
                    }
                }
            }
            else
            {
            }
        }
    }
    void LevelDialogIn()
    {
        if (!GameManager.Instance.stopEnter)
        {
            GameManager.Instance.cameraCounter = 2;
            GameManager.Instance.stopEnter = true;
            player.GetComponent<Rigidbody>().isKinematic = true;
            GameManager.Instance.waterControlls = true;
            GameManager.Instance.showMap = true;

            mainScript.hideControls();
            mainScript.ShowControls();
            bar.SetActive(false);
            // Zeroing increse and the ClipRect leaves the bar empty for the next approach.
            increse = 0;
            increse2 = 0;
            filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 1, 0);
        }
    }

    void showChart()
    {
    }
}

/*
 * Runs the level-complete sequence. showLevelCompleted, unless trackGameObjects reports game over,
 * stops the timer, hides the controls, slides the pause and timer widgets up, saves progress to
 * PlayerPrefs and starts Anim. Anim plays the fireworks for 4 seconds before LevelCompBox slides
 * in the LevelComplete or Congrats panel. When that tween ends, hideLevelCompBox pauses audio,
 * shows an ad and sets Time.timeScale to 0. The current level is read from the PlayerPrefs key
 * named by trackGameObjects.currentLevel.
 */
using UnityEngine;
using System.Collections;

public class collisionDetector : MonoBehaviour
{

    private bool once;
    private bool oneTime;
    private int nextlevel;
    public bool gameWin;
    //gameobjects
    public GameObject track;
    public GameObject rcccam;
    public GameObject PumpAnim;
    Vector3 pPos, pRot;
    //classes

    trackGameObjects mainScript;


    // Use this for initialization
    void Start()
    {
        pRot = pPos = Vector3.zero;
        once = true;
        gameWin = false;
        oneTime = false;
        mainScript = FindObjectOfType<trackGameObjects>();

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnTriggerEnter(Collider other)
    {
    }
    public void showLevelCompleted()
    {
        if (!track.GetComponent<trackGameObjects>().gameOver)
        {
            gameWin = true;
            track.GetComponent<trackGameObjects>().starttime = false;
            track.GetComponent<trackGameObjects>().hideControls();
            iTween.MoveTo(GameObject.Find("pause"), iTween.Hash("y", 20, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(GameObject.Find("Timer"), iTween.Hash("y", 20, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeInOutSine));
            // Finishing level 3 unlocks the second environment and level 6 the third, by writing
            // 2, the value enviroSelection treats as unlocked.
            if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 3)
            {
                PlayerPrefs.SetInt(enviroSelection.enviroPrefs[1], 2);
            }
            else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 6)
            {
                PlayerPrefs.SetInt(enviroSelection.enviroPrefs[2], 2);
            }
            // "Level" advances only when the level just won equals it, so replaying an earlier
            // level changes nothing; for example, 8 becomes 9, and 9 stays 9.
            if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == PlayerPrefs.GetInt("Level") && PlayerPrefs.GetInt("Level") <= 8)
            {
                PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
            }
            mainScript.hideEveryControl();
            StartCoroutine(Anim());
        }
    }


    IEnumerator Anim()
    {
        mainScript.fireWorks.SetActive(true);
        // WaitForSeconds runs on scaled time, so this wait has to finish before Time.timeScale is
        // set to 0 at the end of the sequence.
        yield return new WaitForSeconds(4.0f);
        mainScript.fireWorks.SetActive(false);
        LevelCompBox();
    }

    void winAnim()
    {
        LevelCompBox();
    }

    IEnumerator showAnim()
    {
        iTween.MoveTo(GameObject.Find("pause"), iTween.Hash("y", 20, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(GameObject.Find("Timer"), iTween.Hash("y", 20, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeInOutSine));
        // Places the parking point and the truck at fixed local poses between waits; PumpAnim
        // shows for 5 seconds while rcccam is off.
        moveParkingPoint("PakingPoint", new Vector3(322.0f, -50, 542.0f), new Vector3(90.0f, 90.0f, 0.0f));
        yield return new WaitForSeconds(1.5f);
        moveParkingPoint("Model_Trucks_Flatbed", new Vector3(508.8f, 32.51f, 607.4f), new Vector3(0.0f, 180.0f, 0.0f));
        yield return new WaitForSeconds(0.5f);
        PumpAnim.SetActive(true);
        rcccam.SetActive(false);
        yield return new WaitForSeconds(5.0f);
        PumpAnim.SetActive(false);
        rcccam.SetActive(true);
        LevelCompBox();
    }
    
    void LevelCompBox()
    {
        iTween.MoveTo(GameObject.Find("pause"), iTween.Hash("y", 20, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(GameObject.Find("Timer"), iTween.Hash("y", 20, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeInOutSine));
        track.GetComponent<trackGameObjects>().timetxt.color = new Color(1, 1, 1, 0);
        // Levels 1 to 8 get the LevelComplete panel; any other value, such as 9 or above, gets
        // Congrats.
        if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) >= 1 && PlayerPrefs.GetInt(trackGameObjects.currentLevel) <= 8)
        {
            iTween.MoveTo(GameObject.Find("LevelComplete"), iTween.Hash("y", 0, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "hideLevelCompBox", "oncompletetarget", this.gameObject));
        }
        else
        {
            iTween.MoveTo(GameObject.Find("Congrats"), iTween.Hash("y", 0, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "hideLevelCompBox", "oncompletetarget", this.gameObject));

        }
    }
    void hideLevelCompBox()
    {
        AudioListener.pause = true;
        track.GetComponent<trackGameObjects>().hideControls();
        TsAdsManager.ShowChartboost();
        // Runs as the oncomplete target of the panel tween, so time stops only after the panel has
        // finished sliding in.
        Time.timeScale = 0;
    }
    void moveParkingPoint(string name,Vector3 pos, Vector3 rot)
    {
        // The object is found by name for each line; if no object has that name, Find returns null
        // and the access throws.
        GameObject.Find(name).transform.localPosition = new Vector3(pos.x, pos.y, pos.z);
        GameObject.Find(name).transform.localEulerAngles = new Vector3(rot.x, rot.y, rot.z);
    }
}

/*
 * Drives a vehicle selection screen where left and right buttons slide busCam along z between
 * three fixed stops and the OK button loads scene 2. PlayerPrefs "busSelection" holds how many
 * vehicles are unlocked and "busConditions" the chosen one, both 1-based, while rightCounter is
 * 0-based. Start restores the camera to the saved choice, hides the locks of unlocked vehicles and
 * disables the arrow at an end. leftBtnFunc and rightBtnFunc keep the arrows and the btnLCheck and
 * btnRCheck flags in step, and showOkBtn shows OK only for unlocked vehicles.
 */
using UnityEngine;

public class busSelection : MonoBehaviour {

    public GameObject [] locks;
    private int rightCounter;
    private bool ok; 
    public GameObject okBtn;
    bool btnPress;
    bool btnRCheck;
    bool btnLCheck;

    /// <summary>
    /// One local z stop per vehicle; rightCounter indexes this array, so it has to stay within 0 to
    /// 2.
    /// </summary>
    float[] zPos = new float[3] { -146, -159,-173};

    void Start()
    {
        AudioListener.pause = false;
        AudioListener.volume = 1;
        ok = false;
        // GetInt returns 0 for a key that was never set, so on first run vehicle 1 is unlocked and
        // selected.
        if (PlayerPrefs.GetInt("busSelection") == 0)
        {
            PlayerPrefs.SetInt("busSelection", 1);
            PlayerPrefs.SetInt("busConditions", 1);
        }
        // The screen opens on the saved vehicle, so the arrows below match rightCounter.
        rightCounter = PlayerPrefs.GetInt("busConditions") - 1;
        Transform busCam = GameObject.Find("busCam").transform;
        busCam.localPosition = new Vector3(busCam.localPosition.x, busCam.localPosition.y, zPos[rightCounter]);
        // Unlocks are sequential: busSelection 2 hides locks[0] and locks[1], so locks needs at
        // least as many entries as the stored count.
        for (int i = 0; i < PlayerPrefs.GetInt("busSelection"); i++)
        {
            locks[i].SetActive(false);
        }
        
        // The end-arrow check is skipped when busSelection lies outside 1 to 3.
        if (PlayerPrefs.GetInt("busSelection") >= 1 && PlayerPrefs.GetInt("busSelection") <= 3)
        {
            if (PlayerPrefs.GetInt("busConditions") == 3)
            {
                GameObject.Find("rightBtn").GetComponent<tk2dButton>().enabled = false;
                btnRCheck = true;
                 
                print("third");
            }
            if (PlayerPrefs.GetInt("busConditions") == 1)
            {
                GameObject.Find("leftBtn").GetComponent<tk2dButton>().enabled = false;
                btnLCheck = true;
                print("sec");
            }
            
        }
        btnPress = false;
    }
    void moveCars()
    {
    }

    void leftBtnFunc()
    {
        // btnLCheck blocks the step at the left end even if the button message still arrives.
        if (rightCounter > 0 && !btnLCheck)
        {
            rightCounter--;
            print("left" + rightCounter);
            iTween.MoveTo(GameObject.Find("busCam"), iTween.Hash("z", zPos[rightCounter], "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "moveCars", "oncompletetarget", this.gameObject));
            // For example, going from 1 to 0 disables the left arrow, and since 0 is below 2 the
            // right arrow is enabled again.
            if (rightCounter == 0)
            {
                GameObject.Find("leftBtn").GetComponent<tk2dButton>().enabled = false;
                btnLCheck = true;
            }
            if (rightCounter < 2)
            {
                GameObject.Find("rightBtn").GetComponent<tk2dButton>().enabled = true;
                btnRCheck = false;
            }
        }
        showOkBtn();
    }

    void rightBtnFunc()
    {
        // The bound here is 3, but btnRCheck is set once index 2 is reached and stops further
        // steps, keeping zPos in range.
        if (rightCounter < 3 && !btnRCheck)
        {
            rightCounter++;
            print("right" + rightCounter);
            iTween.MoveTo(GameObject.Find("busCam"), iTween.Hash("z", zPos[rightCounter] , "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "moveCars", "oncompletetarget", this.gameObject));
            if (rightCounter == 2)
            {
                GameObject.Find("rightBtn").GetComponent<tk2dButton>().enabled = false;
                btnRCheck = true;
            }
            if (rightCounter > 0)
            {
                GameObject.Find("leftBtn").GetComponent<tk2dButton>().enabled = true;
                btnLCheck = false;
            }
        }
        showOkBtn();
    }

    void moveBack()
    {
        Application.LoadLevel(0);
    }

    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (Input.GetKey(KeyCode.Escape))
        {
            moveBack();
            // btnPress makes level() ignore OK once the back key has been pressed.
            btnPress = true;
        }
    }

    void showOkBtn()
    {
        // For example, busSelection 2 shows OK on indices 0 and 1 and hides it on index 2.
        if (rightCounter < PlayerPrefs.GetInt("busSelection"))
        {
            okBtn.SetActive(true);
        }
        else
        {
            okBtn.SetActive(false);
        }
    }

    void level()
    {

        if (!btnPress && rightCounter < PlayerPrefs.GetInt("busSelection"))
        {
            // Saved 1-based, so Start's minus one puts the camera back on this vehicle next time.
            PlayerPrefs.SetInt("busConditions", rightCounter+1);
            Application.LoadLevel(2);
        }
    }
}

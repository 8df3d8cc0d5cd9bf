/*
 * Runs the environment select screen. Each of the three environments has a PlayerPrefs key in
 * enviroPrefs that stores 1 for locked or 2 for unlocked. init writes 1 into any unset key, and
 * checkLocks hides the lock of each unlocked environment from the second on. selectEnviroment
 * stores the 1-based choice in GameManager and moves the highlighter, and nextScene loads scene 2
 * or shows a warning.
 */
using UnityEngine;


public class enviroSelection : MonoBehaviour {
    /// <summary>
    /// collisionDetector writes unlocks into these same keys.
    /// </summary>
    public static string[] enviroPrefs = new string[] { "forest", "desert", "snow"};
    //GameObjects
    public GameObject[] enviromentLocks;
    public GameObject[] successMsgs;
    public GameObject[]  warningMsgs;
    public GameObject[] highLighter;

	// Use this for initialization
	void Start () {
         TsAdsManager.VisibleAdmob();
         // The choice resets to environment 1 each time this screen starts.
         GameManager.Instance.enviromentNumber = 1;
        GameManager.Instance.difficulityMode = 1;
        GameManager.Instance.levelNumber = 1;

          init();
        checkLocks();
        }
	
	void init () {
         for (int i = 0; i < 3; i++)
         {
             if (PlayerPrefs.GetInt(enviroPrefs[i]) == 0)
             {
                 PlayerPrefs.SetInt(enviroPrefs[i], 1);
             }
         }
     }

     void checkLocks()
     {
         for (int i = 1; i < 3; i++)
         {
             if (PlayerPrefs.GetInt(enviroPrefs[i]) == 2)
             {
                 enviromentLocks[i].SetActive(false);
             }
         }
     }


    void nextScene()
    {
        if (GameManager.Instance.enviromentNumber > 1)
        {
            // The number is 1-based: environment 3 reads enviroPrefs[2] and, if locked, shows
            // warningMsgs[1]; environment 1 always loads.
            if (PlayerPrefs.GetInt(enviroPrefs[GameManager.Instance.enviromentNumber -1]) > 1)
            {
                Application.LoadLevel(2);
            }
            else
            {
                warningMsgs[GameManager.Instance.enviromentNumber - 2].SetActive(true);
            }
        }
        else
        {
            Application.LoadLevel(2);
        }
    }

    void selectEnviroment(int enviroNum)
    {
        GameManager.Instance.enviromentNumber = enviroNum;
        checkHighLighter(enviroNum);
    }

    void checkHighLighter(int highLighterNum)
    {
        for (int i = 0; i < 3; i++)
        {
            // Exactly one highlighter is on, the one at highLighterNum - 1.
            if (i == highLighterNum - 1)
            {
                highLighter[i].SetActive(true);
            }
            else
            {
                highLighter[i].SetActive(false);
            }
        }
    }
    void hideWarning(int num)
    {
        // num is 1-based, so hideWarning(1) hides warningMsgs[0], the environment 2 warning.
        warningMsgs[num - 1].SetActive(false);
    }
    void goBack()
    {
        Application.LoadLevel(0);
    }
	void Update () {
	
	}
}

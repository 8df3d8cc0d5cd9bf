/*
 * Runs one race level. Awake reads the level number (1 to 9) stored in PlayerPrefs and uses it to
 * choose the lap count, rival count and time limit. Start resets GameManager's shared state,
 * places the player's car and hides the controls. Five seconds later, hideMission starts the clock
 * and releases the AI cars. While the clock runs, Update draws the time, lap and nitro HUD. Laps
 * are counted through a gate that resetWay, midWay, postWay and increaseLap advance in that order,
 * and passLevel then decides win or loss by rank and time. The remaining methods drive pause,
 * resume, fades, respawn, sound and scene changes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.PostProcessing;

public class trackGameObjects : MonoBehaviour
{

	/// <summary>
	/// Seconds since the race started; it grows only while starttime is true and is checked against
	/// time[] when the last lap ends.
	/// </summary>
	[HideInInspector]
	public float Timer;
    /// <summary>
    /// Time limit in seconds for each level, indexed by level minus one; for example, level 3
    /// allows 330 s, which is 05:30 on the HUD.
    /// </summary>
    private float[] time = new float[] { 180f, 240f, 330f, 120f, 240f, 390f, 260f, 250f, 380f };
    /// <summary>
    /// Laps for each level, indexed by level minus one; level 6 needs 4. This array, time and
    /// rivals each hold nine entries, so the stored level must be between 1 and 9.
    /// </summary>
    private int[] requiredLaps = new int[] { 1, 2, 3, 1, 2, 4, 2, 3, 5 };
	private string niceTime;
    /// <summary>
    /// PlayerPrefs key that holds the current level number; it is static, so every instance reads
    /// the same key.
    /// </summary>
    public static string currentLevel = "levelCondiotions";
	[HideInInspector]
	public bool starttime;
	[HideInInspector]
	public bool pause;
	[HideInInspector]
	public bool replay;
	[HideInInspector]
	public bool startgame;
	public Text Score;
    public GameObject[] levelB;
    /// <summary>
    /// How many of enemyVehicles race in each level, indexed by level minus one.
    /// </summary>
    private int[] rivals = new int[] { 0, 1, 2, 0, 1, 2, 0, 1, 2 };
    /// <summary>
    /// Starts at 1 and goes up by one for each AI car that finishes; the player wins only if it is
    /// still 1, meaning no rival finished first.
    /// </summary>
    int scoreRank = 1;
    //RCC control
    public GameObject[] Controlls;
	[HideInInspector]
	public bool timeOver;
	[HideInInspector]
	public bool crashed;

	[HideInInspector]
	public float tranparancy;
    [HideInInspector]
    public float tranparancy1 =1;
	public GameObject fadeImg;

	public tk2dTextMesh timetxt;
	public tk2dTextMesh lapTxt;
	public tk2dTextMesh posTxt;

	public GameObject map;
	public GameObject[] mapPlayerIcons;
	public GameObject[] mapDesIcons;
    
	[HideInInspector]
	public bool gameOver;
	public GameObject rccCam;

    int currntpoints;
    bool once;

    //// initial vehicle setup
	public GameObject camBtn;
	public GameObject respawnBtn;
	
	public GameObject[] vehicles;
    public int levelNumber;
    [HideInInspector]
    public int totalLaps;
    [HideInInspector]
    public int lap;

    public GameObject[] animObjects;
	public GameObject[] enemyVehicles;



	collisionDetector winScript;

    public GameObject fireWorks;

	/// <summary>
	/// Timer is split into whole minutes and seconds; 125.7 gives 2 and 5, shown as "02:05". The
	/// lap text shows lap - 1 because lap starts at 1, so it reads as laps completed. The nitro bar
	/// fills to the car's NoS divided by 100.
	/// </summary>
	void Update ()
	{
        
        if (starttime)
		{
			Timer += Time.deltaTime;
			int minutes = Mathf.FloorToInt(Timer / 60F);
			int seconds = Mathf.FloorToInt(Timer % 60F);
			timetxt.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            lapTxt.text = (lap - 1) + " / " + GameManager.Instance.gameLaps;
            nosBar.fillAmount = myCarScript.NoS / 100;
        }
	}
	

	public void hideEveryControl()
	{
		hidePauseAndTimer ();
		hideControls ();
		stopRccInput ();
	}
	
	public void showEveryControl()
	{
		ShowControls ();
		showPauseAndTimer ();
		resumeRccInput ();
	}

    /// <summary>
    /// Runs before Start, so GameManager's gameLaps and totalenemyVehicles are already set when
    /// Start loops over the rivals. PlayerPrefs.GetInt returns 0 for a missing key, which would
    /// give index -1.
    /// </summary>
    void Awake() {
        levelB[PlayerPrefs.GetInt(currentLevel) - 1].SetActive(true);
        totalLaps = requiredLaps[PlayerPrefs.GetInt(currentLevel) - 1];
        GameManager.Instance.gameLaps = requiredLaps[PlayerPrefs.GetInt(currentLevel) - 1];
        GameManager.Instance.totalenemyVehicles = rivals[PlayerPrefs.GetInt(currentLevel) - 1];
    }
	void Start ()
	{
        // enemyVehicles must hold at least as many entries as this level's rival count.
        for (int i = 0; i < GameManager.Instance.totalenemyVehicles; i++) {
            enemyVehicles[i].SetActive(true);
        }
        GameManager.Instance.firstTime = true;
        lap = 1;
        winScript = FindObjectOfType<collisionDetector>();
        myCarScript = vehicles[0].GetComponent<RCC_CarControllerV3>();
		GameObject.Find ("bgSound").GetComponent<AudioSource> ().volume = 0.3f;
		GameManager.Instance.parkCounter = 0;
        currntpoints = 0;
        once = false;
        startgame = false;
		timetxt.text = "00:00";
		GameManager.Instance.countRocks = 0;
		GameManager.Instance.nextLevel = false;
		GameManager.Instance.steeringOfBus = false;
        GameManager.Instance.checkPointCounter = 0;
        GameManager.Instance.allCheckPoints = false;
        GameManager.Instance.countColliders = 0;
        GameManager.Instance.stopRePos = false;
		gameOver = false;
		GameManager.Instance.steeringOfBus = false;
		replay=false;
		// Sound stays paused and the controls hidden until hideMission runs five seconds later.
		AudioListener.pause = true;
		Invoke ("hideMission", 5);
		hideControls ();
		GameManager.Instance.firstArrow = false;
		GameManager.Instance.ShowButtons = false;
		starttime = pause = false;
		vehicles[0].transform.position = GameObject.Find ("myCarPos").transform.position;
		vehicles[0].transform.eulerAngles =GameObject.Find ("myCarPos").transform.eulerAngles;

        // The start pose is saved as the respawn point that changeBusPos later teleports to.
        GameManager.Instance.playerRespawnPos = GameObject.Find ("myCarPos").transform.position;
		GameManager.Instance.playerRespawnRot = GameObject.Find ("myCarPos").transform.eulerAngles;

		Timer = 0;
        // Levels 1 to 3 turn on Rain; levels 2 to 6 activate the same levelB entry that Awake
        // already turned on. Level 9 also raises the player's top speed to 150 and sets arrowPos.
        if (PlayerPrefs.GetInt(currentLevel) == 1)
        {
            print("FirstLevel");
            Rain.SetActive(true);
            GameManager.Instance.arrowPos = false;
            GameManager.Instance.leveTime = Timer;
            totalLaps = GameManager.Instance.gameLaps;
            GameManager.Instance.parkCounter = 0;
        }
        else if (PlayerPrefs.GetInt(currentLevel) == 2)
        {
            print("SecondLevel");
            GameManager.Instance.arrowPos = false;
            GameManager.Instance.leveTime = Timer;
            Rain.SetActive(true);
            GameManager.Instance.parkCounter = 0;
            levelB[1].SetActive(true);
        }
        else if (PlayerPrefs.GetInt(currentLevel) == 3)
        {
            print("thirdLevel");
            Rain.SetActive(true);
            GameManager.Instance.leveTime = Timer;
            GameManager.Instance.arrowPos = false;
            GameManager.Instance.parkCounter = 0;
            levelB[2].SetActive(true);
        }
        else if (PlayerPrefs.GetInt(currentLevel) == 4)
        {
            print("forthLevel");
            GameManager.Instance.arrowPos = false;
            GameManager.Instance.leveTime = Timer;
            GameManager.Instance.parkCounter = 0;
            levelB[3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt(currentLevel) == 5)
        {
            print("fifthLevel");
            GameManager.Instance.arrowPos = false;
            GameManager.Instance.leveTime = Timer;
            GameManager.Instance.parkCounter = 0;
            levelB[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt(currentLevel) == 6)
        {
            print("SixthLevel");
            GameManager.Instance.arrowPos = false;
            GameManager.Instance.leveTime = Timer;
            GameManager.Instance.parkCounter = 0;
            levelB[5].SetActive(true);
        }
        else if (PlayerPrefs.GetInt(currentLevel) == 7)
        {
            print("SeventhLevel");
            GameManager.Instance.arrowPos = false;
            GameManager.Instance.leveTime = Timer;
            GameManager.Instance.parkCounter = 0;
        }
        else if (PlayerPrefs.GetInt(currentLevel) == 8)
        {
            print("EigthLevel");
            GameManager.Instance.arrowPos = false;
            GameManager.Instance.leveTime = Timer;
            GameManager.Instance.parkCounter = 0;
        }
        else if (PlayerPrefs.GetInt(currentLevel) == 9)
        {
            print("EigthLevel");
            vehicles[0].GetComponent<RCC_CarControllerV3>().maxspeed = 150;
            GameManager.Instance.arrowPos = true;
            GameManager.Instance.leveTime = Timer;
            GameManager.Instance.parkCounter = 0;
        }
        

		TsAdsManager.HideAdmob();
		TsAdsManager.InitializeAdmobInterstitial();

	}
    /// <summary>
    /// Lap gate state: midWay moves it from 0 to 1, postWay from 1 to 2 (setting once), and
    /// increaseLap counts a lap only at 2 with once set. A counted lap leaves it at 2 with once
    /// cleared, so resetWay must run before the gate can advance again.
    /// </summary>
    int wrongWayCounter;
    public void resetWay()
    {
        wrongWayCounter = 0;
        once = false;
    }
    public void midWay()
    {
        if (wrongWayCounter == 0)
        {
            wrongWayCounter = 1;
        }
    }
    public void postWay()
    {
        if (wrongWayCounter == 1 && !once)
        {
            wrongWayCounter = 2;
            once = true;
        }
    }
    public void increaseLap() {
        if (wrongWayCounter == 2 && once)
        {
            once = false;
            lap++;
            passLevel();
            print("increaseLap" + wrongWayCounter + "lap " + lap + "totalLap" + totalLaps);
        }
    }
    /// <summary>
    /// An AI car counts as finished when its own lap counter equals totalLaps. It is then stopped
    /// in place, its AI script and obj's BoxCollider are removed, and scoreRank goes up.
    /// </summary>
    public void countEnemyLap(GameObject obj)
    {
        Debug.Log(obj.name + ", Lap:" + obj.GetComponentInParent<RCC_AICarController>().lap);
        if (obj.GetComponentInParent<RCC_AICarController>().lap == totalLaps)
        {
            obj.GetComponentInParent<RCC_CarControllerV3>().AIController = false;
            Destroy(obj.GetComponent<BoxCollider>());
            Destroy(obj.GetComponentInParent<RCC_AICarController>());
            obj.GetComponentInParent<RCC_CarControllerV3>().canControl = false;
            obj.GetComponentInParent<Rigidbody>().velocity = Vector3.zero;
            scoreRank++;
        }

    }
    /// <summary>
    /// Called after each counted lap. For example, with totalLaps 2, lap reaches 3 after the second
    /// counted lap, which ends the race. If a rival finished first, failedTexts[0] is shown.
    /// Otherwise, on level 2 a Timer of 240 s or less wins and anything more shows failedTexts[1].
    /// Before the last lap, the checkpoints are re-armed instead.
    /// </summary>
    void passLevel() {
        if (lap > totalLaps)
        {
            if (scoreRank > 1)
            {
                crashed = true;
                failedTexts[0].SetActive(true);
                GameOver();
            }
            else
            {
                print("ScoreRank" + scoreRank);
                if (Timer <= time[PlayerPrefs.GetInt(currentLevel)-1])
                {
                    winScript.showLevelCompleted();

                }
                else
                {
                    failedTexts[1].SetActive(true);
                    crashed = true;
                    GameOver();
                }
            }
        }
        else
        {
            resetCheckPoints();
            print("lapCounter" + lap +"totalLaps" + totalLaps);
        }
    }
    /// <summary>
    /// Clears GameManager's checkpoint progress and re-enables the checkpoint objects for the next
    /// lap.
    /// </summary>
    void resetCheckPoints() {
        GameManager.Instance.checkPointCounter = 0;
        GameManager.Instance.allCheckPoints = false;
        checkPoints.SetActive(true);
    }
	void activeRocks ()
	{
	}

	void hideCol ()
	{
	}
	void setCamera(GameObject gari)
	{
		rccCam.GetComponent<RCC_Camera> ().SetPlayerCar (gari.gameObject);
	}

	/// <summary>
	/// Sets pressing to false on every RCC_UIController in the scene, so no on-screen button stays
	/// held; resumeRccInput does the same.
	/// </summary>
	public void stopRccInput ()
	{
		RCC_UIController[] gs = FindObjectsOfType <RCC_UIController>();

		foreach (RCC_UIController o in gs) {	
			o.pressing = false;
		}
	}

	public void resumeRccInput ()
	{
		RCC_UIController[] gs = FindObjectsOfType <RCC_UIController>();
		
		foreach (RCC_UIController o in gs) {	
			o.pressing = false;
		}
	}

	/// <summary>
	/// Both objects move to world y 20 to leave the screen; showPauseAndTimer brings them back to
	/// fixed local heights.
	/// </summary>
	public void hidePauseAndTimer ()
	{
		iTween.MoveTo (GameObject.Find ("pause"), iTween.Hash ("y", 20f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Timer"), iTween.Hash ("y", 20f, "time", 1f, "easetype", iTween.EaseType.linear));
	}
	public void showPauseAndTimer ()
	{
		iTween.MoveTo (GameObject.Find ("pause"), iTween.Hash ("y", 0.61f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("Timer"), iTween.Hash("y", 1.59f, "time", 1f,"islocal",true, "easetype", iTween.EaseType.linear));
    
    }


	/// <summary>
	/// Set for the two seconds after a respawn, so repeated presses during that time are ignored.
	/// </summary>
	bool respawnBool;
	/// <summary>
	/// Stops the car, enables the setMaterialTransparent components and places the car 3 units
	/// above the saved respawn point, keeping only the saved yaw. enableRespawn undoes the
	/// transparency two seconds later.
	/// </summary>
	public void changeBusPos ()
	{
		if (!respawnBool) {
			vehicles [0].GetComponent<Rigidbody> ().velocity = Vector3.zero;
			handleMeshTransperancy (true);
			respawnBool = true;
			vehicles [0].transform.localPosition = new Vector3 (GameManager.Instance.playerRespawnPos.x, GameManager.Instance.playerRespawnPos.y + 3, GameManager.Instance.playerRespawnPos.z);
			vehicles [0].transform.eulerAngles = new Vector3 (0, GameManager.Instance.playerRespawnRot.y, 0);
			Invoke ("enableRespawn", 2);
		}
	}

	public setMaterialTransparent[] carMesh;
	public void handleMeshTransperancy (bool enable)
	{
		for (int i = 0; i < carMesh.Length; i++) {
			carMesh [i].enabled = enable;
		}
	}

	void enableRespawn ()
	{
		handleMeshTransperancy (false);

		respawnBool = false;
	}

    void stopMove ()
	{
		iTween.Stop (GameObject.Find ("tRod"));
		iTween.Stop (GameObject.Find ("huk"));
	}
	
	/// <summary>
	/// Repeats by starting a new copy of itself: every 0.07 s it raises tranparancy by 0.1 until
	/// the image is opaque, which takes about ten steps. It also stops the race clock. The oneF
	/// flag makes sure only one fadeIn starts, one second after the image becomes opaque.
	/// </summary>
	public IEnumerator fadeOut ()
	{
		fadeImg.SetActive (true);
		
		starttime = false;
		yield return new WaitForSeconds (0.07f);
		
		Image image = fadeImg.GetComponent<Image> ();
		image.color = new Color (1f, 1f, 1f, tranparancy = tranparancy + 0.1f);
		
		if (fadeImg.GetComponent<Image> ().color.a < 1) {
             print("tester");
			StartCoroutine (fadeOut ());
		} else {	
            if (!oneF)
            {
                oneF = true;
                print("tester4");
                yield return new WaitForSeconds(1);
                StartCoroutine(fadeIn());
            }
			

			if (!GameManager.Instance.FadeProcess) {
			}
		}
	}
    bool oneF;
	
	
	/// <summary>
	/// Lowers tranparancy1 by 0.1 every 0.15 s until the alpha reaches zero, then hides the image
	/// and clears oneF. Both transparency values are reset only while GameManager's FadeProcess is
	/// false, and that reset sets FadeProcess to true.
	/// </summary>
	IEnumerator fadeIn ()
	{
		yield return new WaitForSeconds (0.15f);
		
		Image image = fadeImg.GetComponent<Image> ();
		image.color = new Color (1f, 1f, 1f, tranparancy1 = tranparancy1 - 0.1f);
		
		if (fadeImg.GetComponent<Image> ().color.a > 0) {
			StartCoroutine (fadeIn ());	
		} else {
			if (!GameManager.Instance.FadeProcess) {
				GameManager.Instance.FadeProcess = true;
				tranparancy = 0f;
				tranparancy1 = 1;
			}
            oneF = false; 
			fadeImg.SetActive (false);
		}
	}

	/// <summary>
	/// Sets the local position and world rotation; moveParkingArea sets a local rotation instead.
	/// </summary>
	void moveParkingPointandTruckPos (string name, Vector3 pos, Vector3 rot)
	{
		GameObject.Find (name).transform.localPosition = new Vector3 (pos.x, pos.y, pos.z);
		GameObject.Find (name).transform.eulerAngles = new Vector3 (rot.x, rot.y, rot.z);

	}
	void moveParkingArea (string name, Vector3 pos, Vector3 rot)
	{
		GameObject.Find (name).transform.localPosition = new Vector3 (pos.x, pos.y, pos.z);
		GameObject.Find (name).transform.localEulerAngles = new Vector3 (rot.x,rot.y,rot.z);
			}
	/// <summary>
	/// Called by iTween when a game-over panel finishes sliding in; it mutes audio, shows an ad and
	/// freezes time.
	/// </summary>
	void stopControlls ()
	{
		hideControls ();
		AudioListener.pause = true;
		TsAdsManager.ShowUnityAd ();
		Time.timeScale = 0;
	}

	/// <summary>
	/// Does nothing but hide the controls if PakingPoint's collisionDetector reports gameWin or if
	/// the game is paused. Otherwise it slides in the panel for each set flag (timeOver, crashed,
	/// or both) and stops the clock.
	/// </summary>
	public void GameOver ()
	{
		if (!GameObject.Find ("PakingPoint").GetComponent<collisionDetector> ().gameWin) {
			if (!pause) {
				hidePauseAndTimer ();

				gameOver = true;
				
				if (timeOver) {
					iTween.MoveTo (GameObject.Find ("GameOver"), iTween.Hash ("y", 0f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "stopControlls", "oncompletetarget", gameObject));
				}

                if (crashed)
                {
                    iTween.MoveTo(GameObject.Find("Crashed"), iTween.Hash("y", 0f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "stopControlls", "oncompletetarget", gameObject));
                }
                starttime = false;
				GameManager.Instance.parkCounter = 0;
					}
				}
		hideControls ();
		}

	/// <summary>
	/// Invoked five seconds after Start. GameManager's Sound flag is true when muted, so audio
	/// resumes only when it is false. The method then starts the clock, shows the controls and
	/// hands every active rival to its AI.
	/// </summary>
	public void hideMission ()
	{
        startgame = true;

		if (!GameManager.Instance.Sound) {
			AudioListener.pause = false;
		} else {
			AudioListener.pause = true;
		}
		Time.timeScale = 1;

		showPauseAndTimer ();

		GameManager.Instance.showtag = true;
		starttime = true;
		ShowControls ();

        for (int i = 0; i < GameManager.Instance.totalenemyVehicles; i++)
        {
            enemyVehicles[i].GetComponent<RCC_CarControllerV3>().canControl = true;
            enemyVehicles[i].GetComponent<RCC_AICarController>().enabled = true;
          
        }
		
	}

	/// <summary>
	/// Sound is true when muted: soundOn clears it and soundOff sets it.
	/// </summary>
	void soundOn ()
	{
		GameObject.Find ("soundOnBtn").transform.localScale = new Vector3 (1.1f, 1.1f, 1.1f);
		GameObject.Find ("soundOffBtn").transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
		GameManager.Instance.Sound = false;
		AudioListener.pause = false;
	}
	void soundOff ()
	{
		GameObject.Find ("soundOnBtn").transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
		GameObject.Find ("soundOffBtn").transform.localScale = new Vector3 (1.1f, 1.1f, 1.1f);
		GameManager.Instance.Sound = true;
		AudioListener.pause = true;
	}

	
	void showCont ()
	{
		ShowControls ();
	}

	void moveCars()
	{
    
	}
	
	IEnumerator nextleveltime ()
	{
		yield return new WaitForSeconds (.1f);
		Application.LoadLevel (1);
	}

	/// <summary>
	/// Disables the control canvas at once; ShowControls enables it again after half a second
	/// through showBtns.
	/// </summary>
	public void hideControls ()
	{
		Controlls [0].GetComponent<Canvas> ().enabled = false;
		StartCoroutine(hideWheel());

	}

	IEnumerator hideWheel()
	{
		yield return new WaitForSeconds (0.2f);
	}

	void showBtns ()
	{
		Controlls [0].GetComponent<Canvas> ().enabled = true;
	}

	void steering ()
	{
		GameObject.Find ("steerBtn").transform.localScale = new Vector3 (1f, 1f, 1f);
		GameObject.Find ("arrowBtn").transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		GameManager.Instance.steeringOfBus = true;
		RCC_Settings.instance.useSteeringWheelForSteering = true;
	}

	void Arrows ()
	{
		GameObject.Find ("arrowBtn").transform.localScale = new Vector3 (1f,1f,1f);
		GameObject.Find ("steerBtn").transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		GameManager.Instance.steeringOfBus = false;

	}

	public void ShowControls ()
	{
		Invoke ("showBtns", 0.5f);
	}

	/// <summary>
	/// Time.timeScale is global and survives a scene load, so it is set back to 1 before loading,
	/// in case a pause or game over left it at 0.
	/// </summary>
	void replayfunc ()
	{
		Time.timeScale = 1;
		GameManager.Instance.parkCounter = 0;
		replay = true;
		Application.LoadLevel (2);
	}

	void nextfunc ()
	{
		Time.timeScale = 1;
		if (GameManager.Instance.nextLevel) {
		} else {
		}
		StartCoroutine (nextleveltime ());
	}

	/// <summary>
	/// Works only when the game is not already paused, over or won. Time is frozen half a second
	/// later so the panel tweens can play first, and waitforPause checks pause again so a resume
	/// within that half-second cancels the freeze.
	/// </summary>
	void pausetime ()
	{
		if (!pause && !timeOver && !crashed && !GameObject.Find ("PakingPoint").GetComponent<collisionDetector> ().gameWin) {
			AudioListener.pause = true;
			hidePauseAndTimer ();
			
			iTween.MoveTo (GameObject.Find ("Resume"), iTween.Hash ("y", 0f, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear));
			StartCoroutine (waitforPause ());
			pause = true;
			hideControls ();
		}
		
	}
	
	IEnumerator waitforPause ()
	{
		yield return new WaitForSeconds (0.5f);
		if (pause) {
			Time.timeScale = 0;
		}
	}
	
	/// <summary>
	/// Slides the Resume panel away and, when the tween finishes, calls moveControlls to bring the
	/// pause button and timer back, unless the race has ended.
	/// </summary>
	void resumefunc ()
	{
		if (pause) {
			iTween.MoveTo (GameObject.Find ("Resume"), iTween.Hash ("y", 20f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "moveControlls", "oncompletetarget", gameObject));
			if (!timeOver && !crashed) {
				pause = false;
				if (!GameManager.Instance.Sound) {
					AudioListener.pause = false;
				}
                ShowControls ();
				Time.timeScale = 1;

            }
		}
	}

	void moveControlls ()
	{
		if (!timeOver && !crashed) {
            showPauseAndTimer();
			if (GameManager.Instance.ShowButtons) {

			}
		}
		else {

		}
	}


	
	/// <summary>
	/// Restores time, shows the loading screen and an interstitial ad, then loads scene 0;
	/// menufunc1 does the same.
	/// </summary>
	void menufunc ()
	{
		Time.timeScale = 1;
		loading.SetActive (true);     
		TsAdsManager.ShowAdmobInterstitial ();
		TsAdsManager.VisibleAdmob ();
		Application.LoadLevel (0);
	}
	void menufunc1 ()
	{
		Time.timeScale = 1;
		loading.SetActive (true);
		TsAdsManager.ShowAdmobInterstitial ();
		TsAdsManager.VisibleAdmob ();
		Application.LoadLevel (0);
	}
	

	void yesfunc ()
	{
		Application.Quit ();
	}
	
	void nofunc ()
	{
		// Slides MainBox away and restarts the race clock along with the controls.
		iTween.MoveTo (GameObject.Find ("MainBox"), iTween.Hash ("y", 20f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
		ShowControls ();
		
		starttime = true;
	}
    /// <summary>
    /// Re-enabled by resetCheckPoints at the start of each new lap.
    /// </summary>
    public GameObject checkPoints;
  
    public GameObject Rain;
    public GameObject[] startEndFlag;

    public PostProcessingBehaviour motionBlurEffect;
    RCC_CarControllerV3 myCarScript;
    public Image nosBar;
    /// <summary>
    /// Index 0 is shown when a rival finished first, index 1 when the time limit was exceeded.
    /// </summary>
    public GameObject[] failedTexts;
    public GameObject loading;
}

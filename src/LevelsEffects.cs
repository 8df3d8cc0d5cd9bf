/*
 * Drives the level-select screen. Start shows the environment chosen in GameManager and takes its
 * first three children as the difficulty panels. selectdifficulity highlights one panel and arrow
 * and stores the mode. btnLevel then turns environment and difficulty into a level number, saves
 * it, starts loading the matching scene and shows an interstitial ad. Once loading starts, goBack
 * stops Escape and back from leaving.
 */
using UnityEngine;
using DG.Tweening;

public class LevelsEffects : MonoBehaviour {
	private AsyncOperation load;
	public GameObject loadingMenu;
	private float x_=0.3f,delay=0.5f;
	private bool showLoadingBar, btnPress;
	public GameObject bar;
	public GameObject[] levels;
	private bool btnRCheck,btnLCheck; 
	private bool entry; 
	int levelNumber=1;
	private int rightCounter;
	bool goBack;
	public GameObject[] enviros;
	public GameObject[] arrows;
	public GameObject[] difficulity;
	
	void Start () {
		goBack = false;
		AudioListener.pause = false;
		AudioListener.volume = 1;
		// enviromentNumber is 1-based. Environment 2 activates enviros[1], and that object's
		// children 0 to 2 become difficulity[0] to difficulity[2].
		enviros [GameManager.Instance.enviromentNumber - 1].SetActive (true);
		for (int a=0; a<3; a++)
		{
			difficulity[a] = enviros[GameManager.Instance.enviromentNumber - 1].transform.GetChild(a).gameObject;
		}
		TsAdsManager.VisibleAdmob();

		if (GameManager.Instance.firstTime) {
			TsAdsManager.InitializeAdmobInterstitial();
		}
		rightCounter = 0;
		showLoadingBar=false;
		btnPress=false;
		// A stored 0 counts as unset, so both keys start at level 1.
		if (PlayerPrefs.GetInt (trackGameObjects.currentLevel) == 0) {
			PlayerPrefs.SetInt (trackGameObjects.currentLevel, 1);
		}
		if (PlayerPrefs.GetInt ("Level") == 0) {
			PlayerPrefs.SetInt ("Level", 1);
		}
	}

	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if (Input.GetKey(KeyCode.Escape) && goBack == false)
		{
			// Escape returns to scene 1 only while goBack is false. btnLevel sets goBack once a
			// level load begins.
			Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// num is 1-based: num 2 shows difficulity[1] and arrows[1], hides the other two, and records
	/// mode 2 in GameManager.
	/// </summary>
	void selectdifficulity(int num)
	{
		handleArrow (num);
		for (int a=0; a<3; a++) {
			if(a == num - 1)
			{
				difficulity[a].SetActive(true);
			}
			else
			{
				difficulity[a].SetActive(false);
			}
		}
		GameManager.Instance.difficulityMode = num;
	}
	void handleArrow(int arrowNum)
	{
		for (int a=0; a<3; a++) {
			if(a == arrowNum - 1)
			{
				arrows[a].SetActive(true);
			}
			else
			{
				arrows[a].SetActive(false);
			}
		}
	}
	public void btnLevel()
	{
		if (!btnPress) {
			goBack = true;
			loadingMenu.SetActive(true);
			// Zero scale makes okBtn and backBtn vanish while the loading menu is up.
			GameObject.Find ("okBtn").transform.localScale = new Vector3 (0,0,0);
			GameObject.Find ("backBtn").transform.localScale = new Vector3 (0,0,0);
			// The level works out as (environment - 1) * 3 + difficulty. Environment 2 with
			// difficulty 3 gives level 6. Any other combination leaves levelNumber as it was.
			if(GameManager.Instance.enviromentNumber == 1)
			{
				if(GameManager.Instance.difficulityMode == 1)
				{
					GameManager.Instance.levelNumber = 1;
				}
				else if(GameManager.Instance.difficulityMode == 2)
				{
					GameManager.Instance.levelNumber = 2;
				}
				else if(GameManager.Instance.difficulityMode == 3)
				{
					GameManager.Instance.levelNumber = 3;
				}
			}
			else if(GameManager.Instance.enviromentNumber == 2)
			{
				if(GameManager.Instance.difficulityMode == 1)
				{
					GameManager.Instance.levelNumber = 4;
				}
				else if(GameManager.Instance.difficulityMode == 2)
				{
					GameManager.Instance.levelNumber = 5;
				}
				else if(GameManager.Instance.difficulityMode == 3)
				{
					GameManager.Instance.levelNumber = 6;
				}
			}
			else if(GameManager.Instance.enviromentNumber == 3)
			{
				if(GameManager.Instance.difficulityMode == 1)
				{
					GameManager.Instance.levelNumber = 7;
				}
				else if(GameManager.Instance.difficulityMode == 2)
				{
					GameManager.Instance.levelNumber = 8;
				}
				else if(GameManager.Instance.difficulityMode == 3)
				{
					GameManager.Instance.levelNumber = 9;
				}
			}

			PlayerPrefs.SetInt (trackGameObjects.currentLevel, GameManager.Instance.levelNumber);
			
			print ("levelNumber" + GameManager.Instance.levelNumber);
			// Every block of three levels shares one scene: levels 1 to 3 load scene 3, 4 to 6
			// load scene 4, and 7 to 9 load scene 5.
			if(PlayerPrefs.GetInt(trackGameObjects.currentLevel) >= 1 && PlayerPrefs.GetInt(trackGameObjects.currentLevel) <= 3)
			{
				load = Application.LoadLevelAsync (3);
			}
			else if(PlayerPrefs.GetInt(trackGameObjects.currentLevel) >= 4 && PlayerPrefs.GetInt(trackGameObjects.currentLevel) <= 6)
			{
				load = Application.LoadLevelAsync (4);
			}
			else if(PlayerPrefs.GetInt(trackGameObjects.currentLevel) >= 7 && PlayerPrefs.GetInt(trackGameObjects.currentLevel) <= 9)
			{
				load = Application.LoadLevelAsync (5);
			}

			TsAdsManager.ShowAdmobInterstitial();
		}
	}
	/// <summary>
	/// Like the Escape check, this returns to scene 1 only before a level load has started.
	/// </summary>
	void back()
	{
		if (goBack == false) {
			Application.LoadLevel(1);
		}
	}
}

/*
 * Runs the main menu: Start resets audio, caps the frame rate at 45 and tweens Play, logo and
 * RateUs into view, and Update pins landscape-left orientation and calls back while Escape is
 * held. back slides MainBox to local y 0, shrinks the three items and sets btnPress, which blocks
 * playGame and rateUs; nofunc clears it, moves MainBox to y 15 and restores the items, and yesfunc
 * quits. enableScale and scalebtn run as iTween oncomplete callbacks on this object.
 */
using UnityEngine;

public class MainMenuEffects : MonoBehaviour {

	private bool btnPress;

	// Use this for initialization
	void Start () 
	{
		GameObject.Find("bgSound").GetComponent<AudioSource>().volume = 1;
		// vSync is turned off because Unity ignores targetFrameRate while vSyncCount is non-zero.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate  = 45;
		 
		AudioListener.pause = false;
    	AudioListener.volume = 1;
    	
    	btnPress = false;
    	
		// enableScale fires only after the 0.5 s delay and 2 s grow finish, so Play's
		// ScaleBtnEffect starts at about 2.5 s.
		iTween.ScaleTo(GameObject.Find("Play"),iTween.Hash("x",1f, "y",1f, "z",1f, "time",2f,  "islocal",true, "delay",0.5f,"easetype",iTween.EaseType.easeOutBack, "oncomplete","enableScale", "oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("logo"),iTween.Hash("x",0.8f, "y",0.8f, "z",0.8f,  "time",0.9f, "delay",0.4f,"easetype",iTween.EaseType.easeOutBack));
		iTween.RotateTo(GameObject.Find("logo"), iTween.Hash("z",1080f,  "time",0.9f, "delay",0.4f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("RateUs"),iTween.Hash("x",1f, "y",1f, "z",1f, "time",2f,  "islocal",true, "delay",0.5f,"easetype",iTween.EaseType.easeOutBack));
	
	}
	
	void enableScale()
	{
		GameObject.Find("Play").GetComponent<ScaleBtnEffect>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// GetKey is true on every frame Escape is held, so back runs repeatedly while it stays
		// down.
		if(Input.GetKey(KeyCode.Escape)){
            back();
		}
	}
	
	void playGame()
	{
		if(!btnPress)
        Application.LoadLevel(1);
	}
	
	void back()
	{
		iTween.MoveTo(GameObject.Find("MainBox"),iTween.Hash("y",0f, "islocal",true,  "time",1f, "delay",0.5f,"easetype",iTween.EaseType.easeOutBack));
		btnPress = true;
        iTween.ScaleTo(GameObject.Find("Play"),iTween.Hash("x",0f, "y",0f,  "time",0.1f, "delay",0.5f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("logo"),iTween.Hash("x",0f, "y",0f,  "time",0.1f, "delay",0.5f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("RateUs"),iTween.Hash("x",0f, "y",0f,  "time",0.1f, "delay",0.5f,"easetype",iTween.EaseType.linear));
		
	}
	
	void yesfunc(){
		Application.Quit();
	}
	
	void nofunc(){
        btnPress = false;
		iTween.MoveTo(GameObject.Find("MainBox"),iTween.Hash("y",15f,   "time",1f, "delay",0.5f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Play"),iTween.Hash("x",1f, "y",1f,   "time",0.1f, "delay",1f,"easetype",iTween.EaseType.linear, "oncomplete","scalebtn", "oncompletetarget",this.gameObject));
	    iTween.ScaleTo(GameObject.Find("logo"),iTween.Hash("x",0.8f, "y",0.8f,   "time",0.1f, "delay",1f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("RateUs"),iTween.Hash("x",1f, "y",1f,   "time",0.1f, "delay",1f,"easetype",iTween.EaseType.linear));

	}
	
	void scalebtn(){
		iTween.ScaleTo(GameObject.Find("Play"),iTween.Hash("x",1.1f, "y",1.1f,   "time",0.5f, "easetype",iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));
	}
	
	void rateUs()
	{
		if(!btnPress)
		TsAdsManager.RateUs();
	}

}

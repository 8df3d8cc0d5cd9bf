/*
 * Handles the player's vehicle arriving at a delivery point. Unity runs an IEnumerator
 * OnTriggerEnter as a coroutine. When the vehicle's "Colliders(Clone)" child enters, it slides the
 * pause and timer widgets up and freezes the root Rigidbody. For levels 9 and 10 it then moves the
 * delivery and parking markers, fades out through trackGameObjects and after 2 seconds switches on
 * that level's scene. showUnloadAnim then hides rcccam for a level-dependent wait before restoring
 * the camera, widgets, timer and controls. The level is read from PlayerPrefs under
 * trackGameObjects.currentLevel.
 */
using UnityEngine;
using System.Collections;

public class deliveryPoint : MonoBehaviour {
   


    public GameObject rcccam;
    public GameObject[] cams;
    bool firsttime;
    public GameObject[] trains;
    public GameObject tireAnim;
    bool once;
    trackGameObjects tObj;
    public GameObject dumSemiTruck;
    collisionDetector winningScript;
    public GameObject buildingFire;
    public GameObject firstAccident;


    void Start () {
        tObj = GameObject.Find("Track").GetComponent<trackGameObjects>();
        winningScript = FindObjectOfType<collisionDetector>();
	}


    // Update is called once per frame
    void Update () {
	
	}

   public void callTrigger()
    {
    }


	public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Colliders(Clone)")
        {
            iTween.MoveTo(GameObject.Find("pause"), iTween.Hash("y", 15, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(GameObject.Find("Timer"), iTween.Hash("y", 15, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
            // Velocity is cleared and the body made kinematic, so the vehicle stays put until
            // something turns physics back on.
            other.transform.root.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            other.transform.root.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 9)
            {
                // parkCounter goes to 1 on an arrival and is reset to 0 after the scene starts; a
                // second arrival during the 2-second wait raises it to 2 and skips this branch.
                GameManager.Instance.parkCounter++;
                if (GameManager.Instance.parkCounter == 1)
                {
                    moveParkingPoint("DeliveryPoint",new Vector3(498.41f, -50f, 818f), new Vector3(90.0f, 170.02f, 0.0f));
                    moveParkingPoint("PakingPoint",new Vector3(1392.27f, -2.08f, 775.62f), new Vector3(90.0f, -18.19f, 0.0f));
                    tObj.hideControls();
                    // Both values are set immediately before fadeOut starts.
                    tObj.tranparancy = 0;
                    tObj.tranparancy1 = 1;
                    StartCoroutine(tObj.fadeOut());
                    yield return new WaitForSeconds(2.0f);
                    buildingFire.SetActive(true);
                    tObj.rccCam.SetActive(false);
                    GameManager.Instance.parkCounter = 0;
                }
            }
            if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 10)
            {
                GameManager.Instance.parkCounter++;
                if (GameManager.Instance.parkCounter == 1)
                {
                    moveParkingPoint("DeliveryPoint", new Vector3(498.41f, -50f, 818f), new Vector3(90.0f, 170.02f, 0.0f));
                    moveParkingPoint("PakingPoint", new Vector3(1652.98f, -2.08f, 872.94f), new Vector3(90.0f, 90.0f, 0.0f));
                    tObj.hideControls();
                    tObj.tranparancy = 0;
                    tObj.tranparancy1 = 1;
                    StartCoroutine(tObj.fadeOut());
                    yield return new WaitForSeconds(2.0f);
                    firstAccident.SetActive(true);
                    tObj.rccCam.SetActive(false);
                    GameManager.Instance.parkCounter = 0;
                }
            }

            // For levels 9 and 10 this starts only after the 2-second wait above, so the unload
            // wait begins then.
            StartCoroutine(showUnloadAnim());

        }
    }
    IEnumerator showUnloadAnim()
    {
        // Level 9 hides rcccam for 4 seconds and level 10 for 8; any other level only logs,
        // leaving the widgets and vehicle as OnTriggerEnter set them.
        if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 9)
        {
            GameManager.Instance.arrowPos = false;
            rcccam.SetActive(false);
            yield return new WaitForSeconds(4f);
            rcccam.SetActive(true);
            // Returns pause and timer to their in-play heights, undoing the slide to y 15.
            iTween.MoveTo(GameObject.Find("pause"), iTween.Hash("y", 0.46f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(GameObject.Find("Timer"), iTween.Hash("y", 1.43f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
            GameObject.Find("Track").GetComponent<trackGameObjects>().starttime = true;
            GameObject.Find("Track").GetComponent<trackGameObjects>().ShowControls();
            
        }
        else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 10)
        {
            GameManager.Instance.arrowPos = false;
            rcccam.SetActive(false);
            yield return new WaitForSeconds(8f);
            rcccam.SetActive(true);
            iTween.MoveTo(GameObject.Find("pause"), iTween.Hash("y", 0.46f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(GameObject.Find("Timer"), iTween.Hash("y", 1.43f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
            GameObject.Find("Track").GetComponent<trackGameObjects>().starttime = true;
            GameObject.Find("Track").GetComponent<trackGameObjects>().ShowControls();

        }
        print("shop cam off");
        }

        void handleControlls()
    {
        tObj.hideControls();
        tObj.ShowControls();
    }

    void moveParkingPoint(string name,Vector3 pos, Vector3 rot)
    {
        GameObject.Find(name).transform.localPosition = new Vector3(pos.x, pos.y, pos.z);
        GameObject.Find(name).transform.localEulerAngles = new Vector3(rot.x, rot.y, rot.z);
    }
}

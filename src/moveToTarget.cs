/*
 * Moves this object to the target's local position over 2 s with iTween and slows game time to 0.1
 * partway through. Then, depending on activeCam, it swaps which pairs of mainScript.animObjects
 * are active before restoring normal time.
 */
using UnityEngine;
using DG.Tweening;

public class moveToTarget : MonoBehaviour
{
    public enum camNum { first, sec, third };
    public GameObject target;
    Vector3 targetPos;
    trackGameObjects mainScript;
    public camNum activeCam;
	void Start ()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
        // Read once at Start; later moves of the target are ignored.
        targetPos = target.transform.localPosition;
        moveCam();
	}

    void moveCam()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", targetPos.x, "y", targetPos.y, "z", targetPos.z, "time", 2f,
        "islocal", true, "easetype", iTween.EaseType.linear));

        // Invoke runs on scaled time, so after slowtime the remaining 0.2 s before activeNextNum
        // takes about 2 real seconds.
        Invoke("slowtime", 1.5f);
        Invoke("activeNextNum",1.7f);
    }

    void slowtime()
    {
        Time.timeScale = 0.1f;
    }

    void normaltime()
    {
        Time.timeScale = 1f;
    }
    
    /// <summary>
    /// third hides pair 0,1 and shows 2,3 with pressing held; sec swaps 2,3 for 4,5. first hides
    /// 4,5, releases pressing, hides the mission and lets vehicles[0] move under physics again.
    /// </summary>
    void activeNextNum()
    {
        if(activeCam == camNum.third)
        {
            mainScript.animObjects[6].GetComponent<RCC_UIController>().pressing = true;
            mainScript.animObjects[0].SetActive(false);
            mainScript.animObjects[1].SetActive(false);
            mainScript.animObjects[2].SetActive(true);
            mainScript.animObjects[3].SetActive(true);
        }
        else if (activeCam == camNum.sec)
        {
            mainScript.animObjects[2].SetActive(false);
            mainScript.animObjects[3].SetActive(false);
            mainScript.animObjects[4].SetActive(true);
            mainScript.animObjects[5].SetActive(true);
        }
        else if (activeCam == camNum.first)
        {
            mainScript.animObjects[4].SetActive(false);
            mainScript.animObjects[5].SetActive(false);
            mainScript.animObjects[6].GetComponent<RCC_UIController>().pressing = false;
            mainScript.hideMission();
            mainScript.vehicles[0].GetComponent<Rigidbody>().isKinematic = false;
        }
        // Time scale is restored on every path, including an unmatched activeCam.
        normaltime();
    }
	
	void Update ()
    {

    }
}

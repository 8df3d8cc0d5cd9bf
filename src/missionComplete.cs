/*
 * Ends a mission, or one stage of it, when the player enters this trigger. The branch taken
 * depends on the level number saved under trackGameObjects.currentLevel. Without playAnimation the
 * level completes at once, and level 1 plays a cutscene. Levels 7, 8 and 10 count visits in
 * GameManager.parkCounter, fading the screen and restoring controls between stages until the final
 * count shows level completed. hideEveryControl and showEveryControl bracket each stage, and the
 * once flag stops one entry from firing twice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using DG.Tweening;

public class missionComplete : MonoBehaviour
{
    public bool playAnimation;
    trackGameObjects mainScript;
    collisionDetector winScript;
    /// <summary>
    /// once blocks re-entry until enableAgain or OnEnable clears it.
    /// </summary>
    bool once, shakeCam;
	// Use this for initialization
	void Start ()
    {
        shakeCam = false;
        once = false;
        mainScript = FindObjectOfType<trackGameObjects>();
        winScript = FindObjectOfType<collisionDetector>();
	}

    void OnEnable()
    {
        once = false;
    }

    /// <summary>
    /// Returning IEnumerator lets Unity run this trigger as a coroutine, so the level 7 branch can
    /// wait between fades.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player" && !once)
        {
            once = true;
            if (!playAnimation)
            {
                hideEveryControl();
                winScript.showLevelCompleted();
            }
            else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 1)
            {
                print("first level completed");
                hideEveryControl();
                StartCoroutine(anim());
            }
            else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 7)
            {
                hideEveryControl();
                GameManager.Instance.parkCounter++;
                // Odd visits play one fade and give the controls back after 2 s.
                if (GameManager.Instance.parkCounter == 1 || GameManager.Instance.parkCounter == 3 || GameManager.Instance.parkCounter == 5)
                {
                    mainScript.tranparancy = 0;
                    mainScript.tranparancy1 = 1;
                    StartCoroutine(mainScript.fadeOut());
                    yield return new WaitForSeconds(2f);
                    showEveryControl();
                }
                else if (GameManager.Instance.parkCounter == 2 || GameManager.Instance.parkCounter == 4 || GameManager.Instance.parkCounter == 6)
                {
                    // Even visits play two fades and restore controls at 5 s, except the sixth
                    // visit, which leaves them hidden. A seventh or later visit matches neither
                    // branch, so the controls stay hidden.
                    mainScript.tranparancy = 0;
                    mainScript.tranparancy1 = 1;
                    StartCoroutine(mainScript.fadeOut());
                    yield return new WaitForSeconds(2f);

                    yield return new WaitForSeconds(1f);
                    mainScript.tranparancy = 0;
                    mainScript.tranparancy1 = 1;
                    StartCoroutine(mainScript.fadeOut());
                    yield return new WaitForSeconds(2f);
                    if(GameManager.Instance.parkCounter != 6)
                    {
                        showEveryControl();
                    }
                }
            }
            else if(PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 8)
            {
                hideEveryControl();
                StartCoroutine(fillBoxesAnim());

            }
            else if(PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 10)
            {
                hideEveryControl();
                StartCoroutine(loadBoxes());
            }
        }

        // Runs after any level 7 waits, and for any collider, not only the player. From level 2
        // upward it clears once 2 s later so the next stage can trigger.
        if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) > 1)
        {
            Invoke("enableAgain", 2f);
        }
    }

    void enableAgain()
    {
        once = false;
    }

    /// <summary>
    /// Level 10 stages: two fades 3 s apart. The first visit restores controls at 7 s; the second
    /// waits 2 s more and shows level completed at 9 s.
    /// </summary>
    IEnumerator loadBoxes()
    {
        GameManager.Instance.parkCounter++;
        if (GameManager.Instance.parkCounter == 1)
        {

        }

        // Each fade sets these two mainScript fields to 0 and 1, then starts mainScript.fadeOut as
        // a coroutine owned by this component.
        mainScript.tranparancy = 0;
        mainScript.tranparancy1 = 1;
        StartCoroutine(mainScript.fadeOut());
        yield return new WaitForSeconds(2f);

        yield return new WaitForSeconds(3f);
        mainScript.tranparancy = 0;
        mainScript.tranparancy1 = 1;
        StartCoroutine(mainScript.fadeOut());
        yield return new WaitForSeconds(2f);
        if (GameManager.Instance.parkCounter == 2)
        {
            yield return new WaitForSeconds(2f);
            winScript.showLevelCompleted();
        }

        else
        {
            showEveryControl();
        }
    }

    /// <summary>
    /// Level 8 stages: each visit plays one fade. Visits 1 to 3 restore controls after 2 s, and
    /// visit 4 shows level completed after 4 s.
    /// </summary>
    IEnumerator fillBoxesAnim()
    {
        GameManager.Instance.parkCounter++;
        if(GameManager.Instance.parkCounter == 1 || GameManager.Instance.parkCounter == 3)
        {
            mainScript.tranparancy = 0;
            mainScript.tranparancy1 = 1;
            StartCoroutine(mainScript.fadeOut());
            yield return new WaitForSeconds(2f);
            showEveryControl();
        }
        else if(GameManager.Instance.parkCounter == 2 || GameManager.Instance.parkCounter == 4)
        {
            mainScript.tranparancy = 0;
            mainScript.tranparancy1 = 1;
            StartCoroutine(mainScript.fadeOut());
            yield return new WaitForSeconds(2f);
            if (GameManager.Instance.parkCounter == 4)
            {
                yield return new WaitForSeconds(2f);
                winScript.showLevelCompleted();
            }

            else
            {
                showEveryControl();
            }
        }
    }

    /// <summary>
    /// Hides the UI, stops vehicle input and clears starttime; showEveryControl reverses each step.
    /// </summary>
    void hideEveryControl()
    {
        mainScript.hidePauseAndTimer();
        mainScript.hideControls();
        mainScript.stopRccInput();
        mainScript.starttime = false;
    }

    void showEveryControl()
    {
        mainScript.ShowControls();
        mainScript.showPauseAndTimer();
        mainScript.resumeRccInput();
        mainScript.starttime = true;
    }

    /// <summary>
    /// Level 1 cutscene timeline: fades at 0 s and 5 s and two vibrations at 7.5 s. At 9 s the RCC
    /// camera object is enabled and level completed is shown.
    /// </summary>
    IEnumerator anim()
    {
        hideEveryControl();
        mainScript.tranparancy = 0;
        mainScript.tranparancy1 = 1;
        StartCoroutine(mainScript.fadeOut());
        yield return new WaitForSeconds(2f);

        yield return new WaitForSeconds(3f);
        mainScript.tranparancy = 0;
        mainScript.tranparancy1 = 1;
        StartCoroutine(mainScript.fadeOut());
        yield return new WaitForSeconds(2f);
        yield return new WaitForSeconds(.5f);
        Handheld.Vibrate();
        Handheld.Vibrate();
        yield return new WaitForSeconds(.5f);
        shakeCam = false;
        
        yield return new WaitForSeconds(1f);
        mainScript.rccCam.SetActive(true);

        winScript.showLevelCompleted();
    }

    void nextStep()
    {
    }

	// Update is called once per frame
	void Update ()
    {
	}
}

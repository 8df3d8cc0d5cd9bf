/*
 * Counts particle collisions on a fire and puts it out at the 357th hit. StopFire turns off
 * emission in every child particle system, broadcasts Extinguish, and destroys the object once the
 * longest start lifetime has passed. At the same time IncrementCounter waits a second, raises the
 * shared checkpoint count in GameManager.Instance, waits another second and, unless all
 * checkpoints are done, calls showCarControls. That method reads the saved level, uses
 * GameManager.Instance.parkCounter to pick which fire in fireTruckData.levelFires to enable next,
 * moves the parking checkpoint to match, and resets the controls through trackGameObjects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;
using DG.Tweening;

public class reduceFire : MonoBehaviour
{
    /// <summary>
    /// Particle hits received so far; it only grows while stopHitingParticles is false.
    /// </summary>
    private int counter;
    private float minDuration = 8f;       // Minimum lifespan
    private float maxDuration = 10f;      // Maximum lifespan
    private float Timer;
    private bool startTime;
    private float m_MaxLifetime;       // Timer so effects don't get cut off by lifetime ending
    private bool m_EarlyStop;
    /// <summary>
    /// Set once the fire is put out so later hits neither count nor start the coroutines again.
    /// </summary>
    private bool stopHitingParticles;
    /// <summary>
    /// Found in Start with FindObjectOfType, so both objects must be in the scene before
    /// showCarControls runs.
    /// </summary>
    private trackGameObjects mainScript;
    private fireTruckData fireController;
    // Start is called before the first frame update
    void Start()
    {
        fireController = FindObjectOfType<fireTruckData>();
        Timer = 0;
        startTime = false;
        mainScript = FindObjectOfType<trackGameObjects>(); 
        stopHitingParticles = false;
        counter = 0;
    }

    private IEnumerator StopFire()
    {
        ParticleSystem[] systems = GetComponentsInChildren<ParticleSystem>();

        foreach (ParticleSystem system in systems)
        {
            // Keeps the largest start lifetime so destruction waits until the last emitted
            // particle has finished.
            m_MaxLifetime = Mathf.Max(system.startLifetime, m_MaxLifetime);
        }

        float stopTime = 1;

        // Yields frame by frame while game time is below one second and Stop has not been called.
        while (Time.time < stopTime && !m_EarlyStop)
        {
            yield return null;
        }

        Debug.Log("stopping " + name);

        foreach (ParticleSystem system in systems)
        {
            // Only emission is turned off, so particles that are already alive keep playing out.
            ParticleSystem.EmissionModule em = system.emission;
            em.enabled = false;
        }


        // DontRequireReceiver lets children that have no Extinguish method ignore the message.
        BroadcastMessage("Extinguish", SendMessageOptions.DontRequireReceiver);

        yield return new WaitForSeconds(m_MaxLifetime);

        Destroy(gameObject);
    }

    public void Stop()
    {
        // Ends the wait loop in StopFire at its next frame check.
        m_EarlyStop = true;
    }

    private void OnParticleCollision(GameObject other)
    {
        if (!stopHitingParticles)
        {
            startTime = true;
            counter++;
            // 357 is 7 × 51, so the outer check passes at hits 51, 102 and so on, and the inner
            // one only at the 357th hit, which starts both coroutines exactly once.
            if (counter%51 == 0)
            {
                if(counter == 357){
                    StartCoroutine(StopFire());
                    stopHitingParticles = true;
                    StartCoroutine(IncrementCounter());
                }
            }
        }
        
    }

    private void showCarControls()
    {

        // Levels 4 and 5 have one follow-up fire and levels 6 to 8 have two, with parkCounter
        // choosing between them. For example, in level 6 the first fire put out enables
        // levelFires[2], and the second enables levelFires[3] and resets parkCounter to 0.
        if(PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 4) {
            GameManager.Instance.parkCounter++;
            if (GameManager.Instance.parkCounter ==1)
            {
                fireController.levelFires[0].SetActive(true);
                GameManager.Instance.cameraCounter = 0;
                moveParkingPoint("fireTruckCheckPoint",new Vector3(1401.7f,20.22f,1183.6f),new Vector3(0,270,0));
                GameManager.Instance.parkCounter = 0;
            }

        }else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 5){
            GameManager.Instance.parkCounter++;
            if( GameManager.Instance.parkCounter == 1){
                fireController.levelFires[1].SetActive(true);
                GameManager.Instance.cameraCounter = 0;
                moveParkingPoint("fireTruckCheckPoint", new Vector3(1595, 20.22f, 1217.4f), new Vector3(0, 0, 0));
                GameManager.Instance.parkCounter = 0;
            }
        }else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 6){
            GameManager.Instance.parkCounter++;
            if(GameManager.Instance.parkCounter == 1){
                fireController.levelFires[2].SetActive(true);
                GameManager.Instance.cameraCounter = 0;
                moveParkingPoint("fireTruckCheckPoint", new Vector3(2111, 20.71f, 1098), new Vector3(0, 90, 0));
            }else if(GameManager.Instance.parkCounter == 2){
                fireController.levelFires[3].SetActive(true);
                GameManager.Instance.cameraCounter = 0;
                moveParkingPoint("fireTruckCheckPoint", new Vector3(1563.86f, 20.22f, 1167f), new Vector3(0, 270, 0));
                GameManager.Instance.parkCounter = 0;
            }
        } else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) ==7){
            GameManager.Instance.parkCounter++;
            if(GameManager.Instance.parkCounter == 1){
                fireController.levelFires[4].SetActive(true);
                GameManager.Instance.cameraCounter = 0;
                moveParkingPoint("fireTruckCheckPoint", new Vector3(1352.2f, 20.22f, 972.6f), new Vector3(0, 180, 0));
            }else if (GameManager.Instance.parkCounter == 2){
                fireController.levelFires[5].SetActive(true);
                GameManager.Instance.cameraCounter = 0;
                moveParkingPoint("fireTruckCheckPoint", new Vector3(1658.4f, 20.22f, 899), new Vector3(0, 180, 0));
                GameManager.Instance.parkCounter = 0;
            }
        } else if (PlayerPrefs.GetInt(trackGameObjects.currentLevel) == 8) {
            GameManager.Instance.parkCounter++;
            if(GameManager.Instance.parkCounter == 1){
                fireController.levelFires[6].SetActive(true);
                GameManager.Instance.cameraCounter = 0;
                moveParkingPoint("fireTruckCheckPoint", new Vector3(1384f, 20.22f, 1035.6f), new Vector3(0, 90,0));
            }else if (GameManager.Instance.parkCounter== 2){
                fireController.levelFires[7].SetActive(true);
                GameManager.Instance.cameraCounter = 0;
                moveParkingPoint("fireTruckCheckPoint", new Vector3(2063.9f, 20.22f, 1062.3f), new Vector3(0, 0, 0));
                GameManager.Instance.parkCounter = 0;
            }
        }
        
        // Runs for every level, including levels with no branch above, clearing the shared flags
        // before the controls are hidden and shown again.
        GameManager.Instance.stopEnter = false;
        GameManager.Instance.showMap = false;
        GameManager.Instance.waterControlls = false;
        mainScript.hideControls();
        mainScript.ShowControls();
        
    }

    private IEnumerator IncrementCounter()
    {
        yield return new WaitForSeconds(1);
        GameManager.Instance.checkPointCounter+=1;
        yield return new WaitForSeconds(1);
        // Skips enabling the next fire once every checkpoint has been reached.
        if (!GameManager.Instance.allCheckPoints)
        {
            showCarControls();
        }
    }
    private void moveParkingPoint(string name, Vector3 pos, Vector3 rot)
    {
        // Looks the object up by name on each line and sets local, not world, position and
        // rotation.
        GameObject.Find(name).transform.localPosition = new Vector3(pos.x, pos.y, pos.z);
        GameObject.Find(name).transform.localEulerAngles = new Vector3(rot.x, rot.y, rot.z);

    }
    // Update is called once per frame
    void Update()
    {
    }
}

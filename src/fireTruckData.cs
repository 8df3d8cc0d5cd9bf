/*
 * Clears GameManager's camera and water flags at scene start; changeCamPos toggles cameraCounter
 * between 0 and 2, and any value other than 0 goes back to 0.
 */
using UnityEngine;

public class fireTruckData : MonoBehaviour
{

    //gameobjects
    public GameObject[] levelFires;
    public GameObject waterParticles;
  


    //classes
    trackGameObjects mainScript;
    
    
   
    // Use this for initialization
    void Start()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
        GameManager.Instance.cameraCounter = 0;
        GameManager.Instance.fullWater = false;
        GameManager.Instance.reFill = false;
    }
    public void changeCamPos()
    {
        if (GameManager.Instance.cameraCounter == 0)
        {
            GameManager.Instance.cameraCounter = 2;
        }
        else
        {
            GameManager.Instance.cameraCounter = 0;
        }
    }
    // Update is called once per frame
    void Update()
    {
    }
}

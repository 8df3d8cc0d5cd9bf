/*
 * Shows the player vehicle's speed each frame, either as a fill fraction on an Image or as
 * whole-number text.
 */
using UnityEngine;
using UnityEngine.UI;

public class handleMeter : MonoBehaviour {

    public enum selection{slider, text};
    public selection meterSelection;
    trackGameObjects mainScript;

	// Use this for initialization
	void Start ()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(meterSelection == selection.slider)
        {
           // Fraction of top speed, e.g. speed 60 with maxspeed 120 gives 0.5.
           GetComponent<Image>().fillAmount = mainScript.vehicles[0].GetComponent<RCC_CarControllerV3>().speed/mainScript.vehicles[0].GetComponent<RCC_CarControllerV3>().maxspeed;
        }
        else
        {
            // The int cast truncates, so 59.8 shows as "59".
            GetComponent<Text>().text = ((int)mainScript.vehicles[0].GetComponent<RCC_CarControllerV3>().speed).ToString();
        }
	}
}

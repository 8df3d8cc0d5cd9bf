/*
 * Shows the player's place as vehicles tagged "Player" or "enemy" cross this trigger. Each
 * distinct root object name is recorded once, and counter holds how many distinct vehicles have
 * crossed. The player's place is therefore the count at the moment the player is recorded.
 */
using System.Collections.Generic;
using UnityEngine;

public class handlePosition : MonoBehaviour
{
    int counter;
    trackGameObjects mainScript;
    bool once, once1;
    /// <summary>
    /// Place labels indexed by counter minus one; four entries.
    /// </summary>
    string[] posText = new string[4] {"1st", "2nd", "3rd", "4th"};
    List<string> vehiclesNames = new List<string>();
	// Use this for initialization
	void Start ()
    {

        once = once1 = false;
        mainScript = FindObjectOfType<trackGameObjects>();
        counter = 0;
	}

    void showCarsName()
    {
        foreach(string name in vehiclesNames)
        {
            print("names" + name);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player" || other.gameObject.tag == "enemy")
        {
            // The limit is checked against the count before this vehicle is added.
            if(counter <= GameManager.Instance.totalenemyVehicles)
            {
                // Names come from the root object, so several colliders on one vehicle count once;
                // a repeat name shows nothing.
                if(!checkForDupilicate(other.transform.root.gameObject.name))
                {
                    if (other.gameObject.tag == "enemy")
                    {
                    }
                    else if (other.gameObject.tag == "Player")
                    {
                        // checkForDupilicate has just incremented counter, so if the player is the
                        // third distinct vehicle it gets posText[2], "3rd".
                        mainScript.posTxt.text = posText[counter-1];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true when name is already listed; otherwise appends it and increments counter, the
    /// side effect OnTriggerEnter relies on.
    /// </summary>
    bool checkForDupilicate(string name)
    {
        bool name_checker = false;
        for (int i = 0; i < vehiclesNames.Count; i++)
        {
            if(vehiclesNames.Count != 0)
            {
                if (vehiclesNames[i] == name)
                {
                    name_checker = true;
                    break;
                }
                else
                {
                    name_checker = false;
                }
            }
            else
            {
                if(!once)
                {
                    once = true;
                    vehiclesNames.Add(name);
                    name_checker = false;
                    counter++;
                    break;
                }
            }
        }

        if(!name_checker && !once)
        {
            vehiclesNames.Add(name);
            counter++;
        }
        return name_checker;
    }

    void resetVariables()
    {
        // Clears all recorded names so places count from "1st" again.
        counter = 0;
        once = once1 = false;
        vehiclesNames.Clear();
    }

	// Update is called once per frame
	void Update ()
    {
		
	}
}

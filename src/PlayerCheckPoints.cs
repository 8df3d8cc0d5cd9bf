/*
 * Shows the player's race position as 1st or 2nd when they pass this checkpoint. OnTriggerEnter
 * records each racer tagged Player or enemy in EnteredPlayers in the order they first arrive, and
 * sets playerPassed when the player crosses. Update then checks whether the player vehicle,
 * mainScript.vehicles[0], sits in slot 0 or 1, writes the matching text once and clears the flag.
 * Retagging the checkpoint as Untagged after the player passes stops any later entries from being
 * recorded.
 */
using UnityEngine;
public class PlayerCheckPoints : MonoBehaviour {

	// Use this for initialization
    trackGameObjects mainScript;
    /// <summary>
    /// Must be sized in the Inspector to hold every racer that can reach this point; count is the
    /// index of the next free slot.
    /// </summary>
    public GameObject[] EnteredPlayers;
    int count;
    public bool playerPassed;
	void Start () {
        mainScript = FindObjectOfType<trackGameObjects>();
	}
	
	// Update is called once per frame
	void Update () {
        // Only the first two arrival slots are checked, so a player arriving third or later gets
        // no position text from this checkpoint.
        if (EnteredPlayers[0] == mainScript.vehicles[0].gameObject)
        {
            if(playerPassed)
            {
                mainScript.posTxt.text = "1st";
                playerPassed = false;
            }
        }
        else if (EnteredPlayers[1] == mainScript.vehicles[0].gameObject)
        {
            if (playerPassed)
            {
                mainScript.posTxt.text = "2nd";
                playerPassed = false;
            }
        }
    
    }

    public void OnTriggerEnter(Collider other)
    {
        if(this.gameObject.tag == "point")
        {
            if (other.gameObject.tag == "Player" || other.gameObject.tag == "enemy")
            {
                if (!myContain(EnteredPlayers, other.gameObject))
                {
                    EnteredPlayers[count] = other.gameObject;
                    count++;
                }

                if (other.gameObject.tag == "Player")
                {
                    playerPassed = true;
                    this.gameObject.tag = "Untagged";
                }
            }
        }
    }

    /// <summary>
    /// Linear scan that returns true when any slot equals element; it keeps scanning after a match.
    /// </summary>
    public bool myContain(GameObject[] array, GameObject element)
    {
        int count1 = 0;
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i] == element)
            {
                count1 = 1;
            }
        }
        if (count1 == 1)
        {
            return true;
        }

        return false;

    }

}

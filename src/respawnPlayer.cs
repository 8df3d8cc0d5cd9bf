/*
 * Records this checkpoint's local position and Euler angles in GameManager when the player's
 * vehicle passes, for wallRespawn to use.
 */
using UnityEngine;

public class respawnPlayer : MonoBehaviour
{
    trackGameObjects mainScript;

    private void Start()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
    }

    /// <summary>
    /// OnEnable runs before Start, so the lookup is repeated here.
    /// </summary>
    private void OnEnable()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == mainScript.vehicles[0].tag)
        {
            GameManager.Instance.playerRespawnRot = transform.localEulerAngles;
            GameManager.Instance.playerRespawnPos = transform.localPosition;
        }
    }

    void Update()
    {

    }
}

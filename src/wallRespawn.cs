/*
 * Returns the player's vehicle to the last checkpoint stored by respawnPlayer when the vehicle
 * hits this wall.
 */
using UnityEngine;

public class wallRespawn : MonoBehaviour
{
    trackGameObjects mainScript;

	// Use this for initialization
	void Start ()
    {
        mainScript = FindObjectOfType<trackGameObjects>();
	}

    void OnCollisionEnter(Collision other)
    {
        if(other.collider.tag == "Player")
        {
            mainScript.handleMeshTransperancy(true);
            // Placed 3 units above the stored point, e.g. a stored y of 10 becomes 13.
            mainScript.vehicles[0].transform.localPosition = new Vector3(GameManager.Instance.playerRespawnPos.x, GameManager.Instance.playerRespawnPos.y + 3f, GameManager.Instance.playerRespawnPos.z);
            // Keeps only the stored yaw, zeroing pitch and roll so the vehicle comes back upright.
            mainScript.vehicles[0].transform.eulerAngles = new Vector3(0, GameManager.Instance.playerRespawnRot.y, 0);
        }
    }

	// Update is called once per frame
	void Update ()
    {
		
	}
}

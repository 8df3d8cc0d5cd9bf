using UnityEngine;

public class GameOver : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
	}
	
	void OnTriggerExit(Collider other)
	{
		// Ends the round only when a rock leaves, and only while startgame is set.
		if(other.gameObject.tag == "rock" && GameObject.Find("Track").GetComponent<trackGameObjects>().startgame)
		{
			GameObject.Find("Track").GetComponent<trackGameObjects>().crashed = true;
			GameObject.Find("Track").GetComponent<trackGameObjects>().GameOver();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

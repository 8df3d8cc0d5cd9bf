/*
 * Scrolls the material's main texture horizontally, starts two named particle systems at start-up,
 * and restores the saved offset when disabled.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour 
{
	public float speed;
	private Vector2 savedOffset;
	// Use this for initialization
	void Start() 
	{
		savedOffset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");

		GameObject.Find ("collision").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("collision").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
		GameObject.Find ("partical1").GetComponent<ParticleSystem> ().Play ();


	}

	// Update is called once per frame
	void Update () 
	{
		// Mathf.Repeat wraps the value into 0 to 1: speed 0.25 at time 6 gives 1.5, which becomes
		// 0.5.
		float x = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log ("X1 :" + x);
		Vector2 offset = new Vector2 (x, 0);
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}

	void OnDisable() 
	{
		// sharedMaterial is the material asset shared by every renderer that uses it, so the
		// original offset is put back here.
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
	}
}

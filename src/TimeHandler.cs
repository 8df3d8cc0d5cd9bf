using UnityEngine;

public class TimeHandler : MonoBehaviour  
{
	tk2dTextMesh timer;
	public float f_Munites; 
	public float f_Miliseconds;  
	public float f_Seconds=50; 
	// Use this for initialization
	void Start () 
	{
		timer = gameObject.GetComponent<tk2dTextMesh>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Milliseconds run from 100 down to 0; each time they empty, one second is taken off and
		// they refill.
		if(f_Miliseconds<=0)
		{
			// When seconds reach zero, a minute is borrowed and seconds reset to 59.
			if(f_Seconds <= 0)
			{
				f_Munites--;
				f_Seconds = 59;
			}
			else if(f_Seconds>=0)
			{
				f_Seconds--;
			}
			f_Miliseconds = 100;	
		}
		
		
		// Multiplying deltaTime by 100 drains the 100 units in one real second.
		f_Miliseconds-= Time.deltaTime * 100f;
		
		if(f_Munites < 1 && f_Seconds<1 && f_Miliseconds<1)
		{
			//If You loose the game
			enabled = false;
		}
		
		timer.text = string.Format("{0}:{1:00}",f_Munites,f_Seconds);
	}
}

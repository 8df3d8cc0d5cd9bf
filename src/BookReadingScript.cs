/*
 * Types a mission description one character at a time into the tk2dTextMesh on the object named
 * AutoTyping. btnBook picks the line, clears the text and restarts the typing coroutine, so
 * pressing again drops any half-typed line and starts the new one after a one-second pause.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class BookReadingScript : MonoBehaviour {

	private int levelNum;
	private string[] lineTxt = new string[]{ "Steer Mini Truck to Pick up News Reporter", "Drive News Van to a Car Accident Incident","A Bank has been Robbed! Drive Van and Report there.","Steer Mini Truck to Fuel Station.","A Plane has Crashed! Speed up News Van to Transport Reporters","An Accident of Oil Tanker has occurred on Highway! Take Van to the Spot","A Person has been Murdered! Report Van to that Home","An Official is Reported Dead! Steer News Van to Hospital","Steer News Van to Pick some Reporters & Steer to Report Factory Malfunction","Drive Van to Report an Accident & then Take Mini Truck to Building caught by Fire" };
	private int Counter;
	private int Count;

	// Use this for initialization
	void Start () {
		levelNum = 0;
		Count = 0;
		Counter = 1;
	}

	
	public void btnBook (int num) {
		// num is 1-based: num 1 selects lineTxt[0], so the ten lines cover num 1 to 10.
		levelNum = num - 1;

		// Stopping the running coroutine first keeps two typings from appending letters into the
		// same text at once.
		StopAllCoroutines ();
		GameObject.Find ("AutoTyping").GetComponent<tk2dTextMesh> ().text = string.Empty;
		StartCoroutine (AutoTypeLine ());
	
	}
	IEnumerator AutoTypeLine() {

		yield return new WaitForSeconds (1f);
		if (Counter == 1) {
			foreach (char letter in lineTxt[levelNum].ToCharArray())
			{
				Count++;
				GameObject.Find ("AutoTyping").GetComponent<tk2dTextMesh>().text += letter;
				// At 0.05 s per letter after the 1 s wait, a 40-letter line finishes in about 3 s.
				yield return new WaitForSeconds(0.05f);
			}
		}
	}
}

/*
 * Blinks the warning image every 0.3 s while Timer_Controller.time is under 10, and keeps it
 * hidden otherwise.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Timer_Warning : MonoBehaviour {

	public void Start () {

		GetComponent<RawImage> ().enabled = false;

		StartCoroutine (Start_Blink());


	}

	public IEnumerator Start_Blink () {

		while (true) {

			yield return new WaitForSeconds (.3f);

			if (Timer_Controller.time < 10) {
			
				if (GetComponent<RawImage> ().enabled == true) {
					GetComponent<RawImage> ().enabled = false;
				} else {
					GetComponent<RawImage> ().enabled = true;
				}
			} else {
				// The image is hidden again once time is 10 or more.
				GetComponent<RawImage> ().enabled = false;
			}
		}
	}
}

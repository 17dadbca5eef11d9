/*
 * Counts a shared time down by 0.1 every 0.1 s while Controller.can_play is true, and shows it
 * rounded. At zero it stops play once and spawns the score table. An instance with shade set only
 * displays the time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Timer_Controller : MonoBehaviour {

	public static float time = 40;
	public static bool timesup;
	public GameObject player;
	public GameObject scoretable;
	public bool shade;

	public void Start () {
		
		time = 120;

		if (shade == false) {
			
			timesup = false;
			StartCoroutine (Time_Start ());

		}
	}

	public IEnumerator Time_Start () {
		
		while (true) {

			yield return new WaitForSeconds (.1f);

			if (Controller.can_play == true) {

				if (time > 0) {
					time -= .1f;
				} else {

					if (timesup == false) {
						
						timesup = true;

						if(Controller.can_play == true) {

							Controller.can_play = false;
	
							TimesUp ();

						}
					}
				}
			}
		}
	}
	
	public void TimesUp () {

		if (shade == false) {
			Instantiate (scoretable);
		}

	}
	
	public void Update () {

		if (shade == false) {

			// Only the counting instance keeps time within 0 to 120.
			if (time < 0) {
				time = 0;
			}

			if (time > 120) {

				time = 120;

			}
		}

		GetComponent<Text> ().text = "" + time.ToString("f0");

	}
}

/*
 * Shows Timer_Controller.time times 100 as a whole number, taken once at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Time_Left_Controller : MonoBehaviour {

	public static float time_left;

	public void Start () {

		time_left = Timer_Controller.time * 100;

	}

	public void Update () {

		GetComponent<Text> ().text = "" + time_left.ToString("f0");

	}
}

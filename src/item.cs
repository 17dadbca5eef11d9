/*
 * On start, marks the shop item numbered by ca as owned by setting its Shop field to 1 and saving
 * it under the matching PlayerPrefs key.
 */
using UnityEngine;

public class item : MonoBehaviour {

	public int ca;

	public item()
	{
		// The default of 1 matches no branch below, so nothing is stored unless ca is set to a
		// value from 2 to 6.
		ca = 1;
	}

	// Use this for initialization
	public virtual void Start () 
	{
		//Get The Item Number
		if (ca==2) {
			Shop.player_object_02 = 1;
			PlayerPrefs.SetInt("player_object_02", Shop.player_object_02);
		}
		if (ca==3) {
			Shop.player_object_03 = 1;
			PlayerPrefs.SetInt("player_object_03", Shop.player_object_03);
		}
		if (ca==4) {
			Shop.player_object_04 = 1;
			PlayerPrefs.SetInt("player_object_04", Shop.player_object_04);
		}
		if (ca==5) {
			Shop.player_object_05 = 1;
			PlayerPrefs.SetInt("player_object_05", Shop.player_object_05);
		}
		if (ca==6) {
			Shop.player_object_06 = 1;
			PlayerPrefs.SetInt("player_object_06", Shop.player_object_06);
		}
	}
}

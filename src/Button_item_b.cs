/*
 * Stores which of ten options a button stands for and assigns that option to the currently
 * selected player object. Start derives the number from the object's name. Set copies it into the
 * Shop field chosen by Shop.player_object, saves all six fields to PlayerPrefs and plays a paint
 * sound.
 */
using UnityEngine;

public class Button_item_b : MonoBehaviour
{

	/// <summary>
	/// Keeps the default of 1 when the name is not Button_01 to Button_10.
	/// </summary>
	public int button = 1;

	void Start(){

		if (transform.name == "Button_01") {
			button = 1;
		}
		if (transform.name == "Button_02") {
			button = 2;
		}
		if (transform.name == "Button_03") {
			button = 3;
		}
		if (transform.name == "Button_04") {
			button = 4;
		}
		if (transform.name == "Button_05") {
			button = 5;
		}
		if (transform.name == "Button_06") {
			button = 6;
		}
		if (transform.name == "Button_07") {
			button = 7;
		}
		if (transform.name == "Button_08") {
			button = 8;
		}
		if (transform.name == "Button_09") {
			button = 9;
		}
		if (transform.name == "Button_10") {
			button = 10;
		}

	}

	public void Set ()
	{

		// Only values 1 to 6 store anything; any other value changes no field, though all six keys
		// are still saved.
		if (Shop.player_object == 1) {
			Shop.player_object_01_item_b = button;
		}

		if (Shop.player_object == 2) {
			Shop.player_object_02_item_b = button;
		}

		if (Shop.player_object == 3) {
			Shop.player_object_03_item_b = button;
		}

		if (Shop.player_object == 4) {
			Shop.player_object_04_item_b = button;
		}

		if (Shop.player_object == 5) {
			Shop.player_object_05_item_b = button;
		}

		if (Shop.player_object == 6) {
			Shop.player_object_06_item_b = button;
		}

		PlayerPrefs.SetInt ("player_object_01_item_b", Shop.player_object_01_item_b);
		PlayerPrefs.SetInt ("player_object_02_item_b", Shop.player_object_02_item_b);
		PlayerPrefs.SetInt ("player_object_03_item_b", Shop.player_object_03_item_b);
		PlayerPrefs.SetInt ("player_object_04_item_b", Shop.player_object_04_item_b);
		PlayerPrefs.SetInt ("player_object_05_item_b", Shop.player_object_05_item_b);
		PlayerPrefs.SetInt ("player_object_06_item_b", Shop.player_object_06_item_b);

		GameObject.Find ("Audio_Controller").SendMessage ("Audio_Paint", SendMessageOptions.DontRequireReceiver);
		
	}
}

/*
 * Hides a locker button once its slot has been bought, and sells that slot for a fixed price.
 * Start loads the eight saved flags from PlayerPrefs into static fields that every instance
 * shares. It then destroys this object if the flag matching its object name is 1. Unlock takes the
 * price from Controller.money, saves the money, marks the flag for this name, writes all eight
 * flags back and removes the button. When funds are short it plays a refusal sound and messages
 * the Shop object instead.
 */
using UnityEngine;

public class Button_Locker_item_b : MonoBehaviour
{

	/// <summary>
	/// Static, so all locker buttons share these flags: 1 means bought, and a missing PlayerPrefs
	/// key reads back as 0, meaning not bought.
	/// </summary>
	public static int locker_item_b_01;
	public static int locker_item_b_02;
	public static int locker_item_b_03;
	public static int locker_item_b_04;
	public static int locker_item_b_05;
	public static int locker_item_b_06;
	public static int locker_item_b_07;
	public static int locker_item_b_08;
	/// <summary>
	/// Each locker costs the same amount, compared with and subtracted from Controller.money.
	/// </summary>
	float price = 5000;

	void Start()
	{

		locker_item_b_01 = PlayerPrefs.GetInt("locker_item_b_01");
		locker_item_b_02 = PlayerPrefs.GetInt("locker_item_b_02");
		locker_item_b_03 = PlayerPrefs.GetInt("locker_item_b_03");
		locker_item_b_04 = PlayerPrefs.GetInt("locker_item_b_04");
		locker_item_b_05 = PlayerPrefs.GetInt("locker_item_b_05");
		locker_item_b_06 = PlayerPrefs.GetInt("locker_item_b_06");
		locker_item_b_07 = PlayerPrefs.GetInt("locker_item_b_07");
		locker_item_b_08 = PlayerPrefs.GetInt("locker_item_b_08");

		// The object's name selects which flag applies, so a name outside locker_01 to locker_08
		// never matches and that button stays.
		if (transform.name == "locker_01" && locker_item_b_01 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_02" && locker_item_b_02 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_03" && locker_item_b_03 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_04" && locker_item_b_04 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_05" && locker_item_b_05 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_06" && locker_item_b_06 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_07" && locker_item_b_07 == 1)
		{
			Destroy(gameObject);
		}
		if (transform.name == "locker_08" && locker_item_b_08 == 1)
		{
			Destroy(gameObject);
		}
	}
	public void Unlock()
	{

		// Equal money is enough: with exactly 5000 the purchase goes through and leaves 0.
		if (Controller.money >= price)
		{

			Controller.money -= price;
			// The cast drops any fraction of the float balance before it is saved.
			PlayerPrefs.SetInt("money", (int)Controller.money);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);

			if (transform.name == "locker_01")
			{
				locker_item_b_01 = 1;
			}
			if (transform.name == "locker_02")
			{
				locker_item_b_02 = 1;
			}
			if (transform.name == "locker_03")
			{
				locker_item_b_03 = 1;
			}
			if (transform.name == "locker_04")
			{
				locker_item_b_04 = 1;
			}
			if (transform.name == "locker_05")
			{
				locker_item_b_05 = 1;
			}
			if (transform.name == "locker_06")
			{
				locker_item_b_06 = 1;
			}
			if (transform.name == "locker_07")
			{
				locker_item_b_07 = 1;
			}
			if (transform.name == "locker_08")
			{
				locker_item_b_08 = 1;
			}

			// All eight keys are rewritten, not only the changed one, so the other seven are saved
			// with whatever the shared static fields currently hold.
			PlayerPrefs.SetInt("locker_item_b_01", locker_item_b_01);
			PlayerPrefs.SetInt("locker_item_b_02", locker_item_b_02);
			PlayerPrefs.SetInt("locker_item_b_03", locker_item_b_03);
			PlayerPrefs.SetInt("locker_item_b_04", locker_item_b_04);
			PlayerPrefs.SetInt("locker_item_b_05", locker_item_b_05);
			PlayerPrefs.SetInt("locker_item_b_06", locker_item_b_06);
			PlayerPrefs.SetInt("locker_item_b_07", locker_item_b_07);
			PlayerPrefs.SetInt("locker_item_b_08", locker_item_b_08);

			Destroy(gameObject);

		}
		else
		{
			// On a failed purchase, this sound plays and the Shop object is messaged; the button
			// stays in place.
			GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
		}

	}
}

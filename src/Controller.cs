using UnityEngine;
using System.Collections;

public class Controller : MonoBehaviour {

	/// <summary>
	/// Static, so these values persist across scene loads.
	/// </summary>
	public static bool can_play;
	public static bool paused;
	public static int level = 1;
	/// <summary>
	/// GetInt replaces this with the saved value, which is 0 when nothing has been saved.
	/// </summary>
	public static float money = 8000000;

	// Use this for initialization
	public virtual IEnumerator Start () 
	{				
		//Lock Resolution To 854x480
		Screen.SetResolution(854, 480, true);

		//Makes Sure The Application Doesnt Close When Switching Scenes
		DontDestroyOnLoad(transform.gameObject);

		//Prevents The Screen From Turning Off
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		//Gets The level Playerpref
		GetInt();

		//Load The Level's Scene After Delay
				yield return new WaitForSeconds(2);

				//Show Add Banner
				GameObject.Find("Ads").SendMessage("Banner_Show",SendMessageOptions.DontRequireReceiver);

				//Load Scene Depending On The Level
		if (level==1) Application.LoadLevel("Level_01");
		// Scenes repeat every four levels: level 5 loads Level_01 and level 14 loads Level_02.
		// Levels outside 1 to 20 match no branch.
		if (level==2) Application.LoadLevel("Level_02");
		if (level==3) Application.LoadLevel("Level_03");
		if (level==4) Application.LoadLevel("Level_04");
		if (level==5) Application.LoadLevel("Level_01");
		if (level==6) Application.LoadLevel("Level_02");
		if (level==7) Application.LoadLevel("Level_03");
		if (level==8) Application.LoadLevel("Level_04");
		if (level==9) Application.LoadLevel("Level_01");
		if (level==10) Application.LoadLevel("Level_02");
		if (level==11) Application.LoadLevel("Level_03");
		if (level==12) Application.LoadLevel("Level_04");
		if (level==13) Application.LoadLevel("Level_01");
		if (level==14) Application.LoadLevel("Level_02");
		if (level==15) Application.LoadLevel("Level_03");
		if (level==16) Application.LoadLevel("Level_04");
		if (level==17) Application.LoadLevel("Level_01");
		if (level==18) Application.LoadLevel("Level_02");
		if (level==19) Application.LoadLevel("Level_03");
		if (level==20) Application.LoadLevel("Level_04");
	}
	
	//Get Int Loop
	public virtual void GetInt () 
	{				
		//PlayerPrefs Level
			level = PlayerPrefs.GetInt("level");
			// PlayerPrefs returns 0 for a missing key, so a first run starts at level 1.
			if (level==0) level = 1;
		
		//PlayerPrefs Money
			money = PlayerPrefs.GetInt("money");
	}
}

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the player afresh in a scene of example/, with the shared state the scripts keep in
/// static fields set as a new run of the game has it.
/// </summary>
static class Game
{
	public static void Start (string scene, int level = 1, float money = 0, bool keep_prefs = false)
	{
		Engine.Reset ();
		if (!keep_prefs)
			PlayerPrefs.DeleteAll ();
		Controller.level = level;
		Controller.money = money;
		Controller.can_play = Controller.paused = false;
		CheckPoint_Start.race_ready = CheckPoint_Start.race_started = CheckPoint_Start.show_canvas_car = false;
		Door.driving = false;
		Weapon.weapon = 3;
		Video_Reward.can_show = 1;
		Shop.player_object = 1;
		Position_Controller.position = 1;
		Scenes.Register ();
		Engine.LoadScene (scene);
	}

	public static GameObject Find (string name) => GameObject.Find (name);

	public static string Text (string name) => Find (name).GetComponent<Text> ().text;

	public static void Tap (string name, string method) => Find (name).SendMessage (method);

	public static Recorder Listen (string name) => Find (name).AddComponent<Recorder> ();

	/// <summary>What the game prints while the action runs.</summary>
	public static string Output (System.Action act)
	{
		var before = System.Console.Out;
		var output = new System.IO.StringWriter ();
		System.Console.SetOut (output);
		try {
			act ();
		} finally {
			System.Console.SetOut (before);
		}
		return output.ToString ();
	}
}

/// <summary>Records the messages the scripts send to an object that has no receiver for them.</summary>
class Recorder : MonoBehaviour
{
	public List<string> got = new List<string> ();

	void Banner_Show () => got.Add ("Banner_Show");
	void Video_Show () => got.Add ("Video_Show");
	void Audio_Cant () => got.Add ("Audio_Cant");
	void Audio_Money () => got.Add ("Audio_Money");
	void Shop () => got.Add ("Shop");
	void Crash () => got.Add ("Crash");
	void Lane_02 () => got.Add ("Lane_02");
	void Lane_03 () => got.Add ("Lane_03");
	void Lane_04 () => got.Add ("Lane_04");
}

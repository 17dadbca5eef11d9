/*
 * Checks the start scene and the services around the race: reading the saved level and money, the
 * level-to-scene table, ad calls, the full-version canvas, music and the tester switches. Tests
 * that preset prefs clear them, set them, then start with keep_prefs so that Game.Start leaves
 * them in place. Output swaps the console writer, so the lines printed by the ad calls, scene
 * loads and OpenURL can be compared.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene 0 and what runs beside the race.</summary>
public class StartTests
{
	[Fact] // game start
	public void Start_reads_the_saved_level_and_money_then_loads_the_level_scene_after_the_banner ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("level", 6);
		PlayerPrefs.SetInt ("money", 1234);
		Game.Start ("Main", keep_prefs: true);
		var ads = Game.Listen ("Ads");
		// Before 2 s the scene stays Main and no banner has been asked for; by 2.1 s Banner_Show
		// has been sent and level 6 has loaded Level_02, scene 2, with Controller and Ads carried
		// over.
		Engine.Run (1.9f);
		Assert.Equal ((6, 1234f), (Controller.level, Controller.money));
		// The start sets 854 by 480, full screen, and keeps the screen from sleeping.
		Assert.Equal ((854, 480, true, SleepTimeout.NeverSleep), (Screen.width, Screen.height, Screen.fullScreen, Screen.sleepTimeout));
		Assert.Empty (ads.got);
		Assert.Equal ("Main", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal (new[] { "Banner_Show" }, ads.got);
		Assert.Equal ((2, "Level_02"), (Application.loadedLevel, Application.loadedLevelName));
		Assert.True (Game.Find ("Controller") != null && Game.Find ("Ads") != null);
	}

	[Theory] // the level-to-scene table; level 0 reads as 1
	[InlineData (0, "Level_01")]
	[InlineData (7, "Level_03")]
	[InlineData (20, "Level_04")]
	public void Each_level_loads_its_scene_repeating_every_four (int saved, string scene)
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("level", saved);
		Game.Start ("Main", keep_prefs: true);
		// Waiting 2.1 s lets the scene change; levels cycle through four scenes, so 7 gives the
		// third and 20, a multiple of four, the fourth.
		Engine.Run (2.1f);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Fact] // the money a purchase saves is what the next start reads
	public void Money_left_after_a_purchase_is_read_back_on_the_next_start ()
	{
		Game.Start ("Shop", money: 8000);
		Engine.Frame ();
		// A colour locker at 5000 leaves 3000 saved, and the next start must read that back over
		// the 8000000 passed to Game.Start.
		Game.Tap ("Colors/locker_02", "Unlock");
		Game.Start ("Main", money: 8000000, keep_prefs: true);
		Engine.Frame ();
		Assert.Equal (3000, Controller.money);
	}

	[Fact] // interstitial ads (ChartBoost_Load in scene 0, ChartBoost_Show in the level)
	public void Ads_load_show_after_three_seconds_and_preload_again ()
	{
		var output = Game.Output (() => {
			Game.Start ("Main");
			Engine.Run (5);
		});
		// Keeps only the Chartboost and scene lines, trimmed, in the order they were printed.
		var lines = output.Split ('\n').Select (l => l.Trim ()).Where (l => l.StartsWith ("Chartboost") || l.StartsWith ("Scene"));
		Assert.Equal (new[] {
			"Scene 0 Main loaded",
			"Chartboost: interstitial loaded", // scene 0, at 0.1 s
			"Scene 1 Level_01 loaded",
			"Chartboost: interstitial shown", // the level's ChartBoost_Show, 0.2 s in
			"Chartboost: no interstitial loaded", // ChartBoost_Load's show at 3.1 s finds it used
			"Chartboost: interstitial loaded",
			"Chartboost: interstitial loaded",
		}, lines);
	}

	[Fact] // full version
	public void Full_version_opens_the_store_page_and_closes ()
	{
		Game.Start ("Level_01");
		Engine.Frame ();
		// OpenURL in the stub only prints its address, so the store link is checked in the output.
		var output = Game.Output (() => Game.Tap ("Canvas_FullVersion", "Download"));
		Assert.Contains ("OpenURL market://details?id=com.example.fullgame", output);
		Game.Tap ("Canvas_FullVersion", "Close");
		Engine.Frame ();
		Assert.True (Game.Find ("Canvas_FullVersion") == null);
	}

	[Fact] // music
	public void Music_plays_the_saved_track_or_track_one_and_saves_it ()
	{
		PlayerPrefs.DeleteAll ();
		// A saved track 3 plays Music_03; after a full wipe the controller falls back to Music_01
		// and saves 1.
		PlayerPrefs.SetInt ("sound", 3);
		Game.Start ("Main", keep_prefs: true);
		Engine.Frame ();
		var audio = Game.Find ("Audio_Controller").GetComponent<AudioSource> ();
		Assert.Equal (("Music_03", true), (audio.clip.name, audio.isPlaying));
		Game.Start ("Main");
		Engine.Frame ();
		Assert.Equal ("Music_01", Game.Find ("Audio_Controller").GetComponent<AudioSource> ().clip.name);
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
	}

	[Fact] // tester
	public void Tester_wipes_the_prefs_and_adds_money_after_one_second ()
	{
		Game.Start ("Main");
		var tester = Game.Find ("Tester").GetComponent<Tester> ();
		// With all three switches on, a key saved after the first frame must survive 0.9 s and be
		// gone at 1 s, when the money has also gone from 0 to 8860000.
		tester.resert_vars = tester.add_money_small = tester.add_money_big = true;
		Engine.Frame ();
		PlayerPrefs.SetInt ("locker_item_b_01", 1);
		Engine.Run (0.9f);
		Assert.Equal ((1, 0f), (PlayerPrefs.GetInt ("locker_item_b_01"), Controller.money));
		Engine.Run (0.1f);
		Assert.Equal ((0, 8860000f), (PlayerPrefs.GetInt ("locker_item_b_01"), Controller.money));
	}
}

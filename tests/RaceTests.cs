/*
 * Drives level scenes through the Game helper and the Engine clock, checking the countdown,
 * labels, pause, race timer, score table, position, progress bar, weapons, cameras and tutorial.
 * Each test begins with Game.Start, which resets the engine, the prefs and the scripts' static
 * fields, so no test depends on another. The assembly attribute in Game.cs turns off parallel runs
 * because those statics are shared. Time passes only through Engine.Run and Engine.Frame, and a
 * key or touch set on Input lasts one frame, so each press is followed by a Frame. Many waits run
 * a little past four seconds, the point the countdown test shows play begins.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>A level scene from countdown to score table.</summary>
public class RaceTests
{
	[Fact] // countdown
	public void Countdown_shows_three_two_one_go_then_enables_play_and_fades_out ()
	{
		Game.Start ("Level_01");
		// Each pass of the loop takes one second, and the word is checked half a second in, so
		// Three, Two, One and Go appear a second apart with play still off; play is on by 4.1 s.
		foreach (var shown in new[] { "Three", "Two", "One", "Go" }) {
			Engine.Run (0.5f);
			Assert.True (Game.Find (shown + "(Clone)") != null, shown);
			Assert.False (Controller.can_play);
			Engine.Run (0.5f);
		}
		Engine.Run (0.1f);
		Assert.True (Controller.can_play);
		Assert.True (Game.Find ("Go(Clone)") == null);
		var audio = Game.Find ("CountDown").GetComponent<AudioSource> ();
		// Setting race_started by hand starts the countdown audio's fade: volume 0.5 half a second
		// later, and the CountDown object gone 3.5 s after that.
		CheckPoint_Start.race_started = true;
		Engine.Run (0.5f);
		Assert.Equal (0.5f, audio.volume, 2);
		Engine.Run (3.5f);
		Assert.True (Game.Find ("CountDown") == null);
	}

	[Fact] // level label and overlay
	public void Level_label_and_overlay_show_the_level_until_play_starts ()
	{
		Game.Start ("Level_03", level: 3);
		// One frame lets the labels be filled before they are read.
		Engine.Frame ();
		Assert.Equal (("Level: 3", "3"), (Game.Text ("Level"), Game.Text ("Level_Number")));
		Engine.Run (4.1f);
		Assert.True (Game.Find ("Level_Overlay") == null);
	}

	[Fact] // money label
	public void Money_label_shows_whole_units ()
	{
		// 1234.6 must show as 1235, so the label rounds to the nearest unit rather than cutting
		// off the fraction.
		Game.Start ("Level_01", money: 1234.6f);
		Engine.Frame ();
		Assert.Equal ("1235", Game.Text ("Money"));
	}

	[Fact] // pause, refused during the countdown
	public void Escape_pauses_only_while_playing_and_the_pause_canvas_resumes_or_goes_to_the_menu ()
	{
		Game.Start ("Level_01");
		// At one second the countdown is still running, so this Escape must leave the time scale
		// at 1 and the game unpaused.
		Engine.Run (1);
		Input.PressKey (KeyCode.Escape);
		Engine.Frame ();
		Assert.Equal ((1f, false), (Time.timeScale, Controller.paused));
		// At 4.2 s play is under way, so Escape now sets the time scale to 0 and turns play off.
		Engine.Run (3.2f);
		Input.PressKey (KeyCode.Escape);
		Engine.Frame ();
		Assert.Equal ((0f, true, false), (Time.timeScale, Controller.paused, Controller.can_play));
		// With the time scale at 0, two seconds of frames must leave the race timer where it was.
		var time = Timer_Controller.time;
		Engine.Run (2);
		Assert.Equal (time, Timer_Controller.time);
		Game.Tap ("Canvas_Pause(Clone)", "Play");
		Engine.Frame ();
		Assert.Equal ((1f, false, true), (Time.timeScale, Controller.paused, Controller.can_play));
		Assert.True (Game.Find ("Canvas_Pause(Clone)") == null);
		Input.PressKey (KeyCode.Escape);
		Engine.Frame ();
		// Choosing the main menu must bring up the loading screen and put the time scale back to
		// 1; Time.Advance multiplies each step by the time scale, so a 0 left over would stop the
		// next scene's clock.
		Game.Tap ("Canvas_Pause(Clone)", "MainMenu");
		Engine.Frame ();
		Assert.True (Game.Find ("Loading_MainMenu(Clone)") != null);
		Assert.Equal ((1f, false), (Time.timeScale, Controller.paused));
	}

	[Fact] // race timer
	public void Timer_counts_down_from_120_while_playing_and_the_shade_copy_shows_it ()
	{
		Game.Start ("Level_01");
		// Play starts about four seconds in, so 14 s leaves about ten seconds of counting: 120 -
		// 10 = 110, shown on both Timer and Timer_Shade.
		Engine.Run (14);
		Assert.Equal (("110", "110"), (Game.Text ("Timer"), Game.Text ("Timer_Shade")));
	}

	[Fact] // the timer's bounds, the score table made once, the bonus and the warning
	public void Timer_holds_its_bounds_ends_play_once_and_warns_below_ten_seconds ()
	{
		Game.Start ("Level_01");
		Engine.Run (4.1f);
		// 500 is above the top, so after one frame the timer must be back at 120, or at most one
		// frame's step below it.
		Timer_Controller.time = 500;
		Engine.Frame ();
		Assert.InRange (Timer_Controller.time, 119.8f, 120);

		// 0.05 s runs out within the next 0.3 s: play stops, and the score table shows a $1000
		// bonus (no win), second place and no time left.
		Timer_Controller.time = 0.05f;
		Engine.Run (0.3f);
		Assert.False (Controller.can_play);
		Assert.Equal ("Level Bonus: $1000", Game.Text ("ScoreTable(Clone)/Level_Bonus"));
		Assert.Equal (("2nd", "0"), (Game.Text ("ScoreTable(Clone)/Position"), Game.Text ("ScoreTable(Clone)/Time_Left")));
		// With the table destroyed and play forced back on, a second of frames must not make a new
		// table, so the timer ends play only once.
		Object.Destroy (Game.Find ("ScoreTable(Clone)"));
		Controller.can_play = true;
		Engine.Run (1);
		Assert.True (Game.Find ("ScoreTable(Clone)") == null);

		Controller.can_play = false;
		// A table instantiated with 42.5 s left shows 4250, that is 100 per second left.
		Timer_Controller.time = 42.5f;
		Object.Instantiate (Game.Find ("Timer").GetComponent<Timer_Controller> ().scoretable);
		Engine.Run (0.1f);
		Assert.Equal ("4250", Game.Text ("ScoreTable(Clone)/Time_Left"));

		var warning = Game.Find ("Timer_Warning").GetComponent<RawImage> ();
		// The warning stays off above ten seconds; at 5 s left it blinks, so two samples taken 0.3
		// s apart differ.
		Engine.Run (0.4f);
		Assert.False (warning.enabled);
		Timer_Controller.time = 5;
		Engine.Run (0.3f);
		var shown = warning.enabled;
		Engine.Run (0.3f);
		Assert.NotEqual (shown, warning.enabled);
	}

	[Fact] // level bonus after a win
	public void Level_bonus_is_5000_after_a_win ()
	{
		Game.Start ("Level_01");
		var bonus = new GameObject ("Bonus");
		bonus.AddComponent<Text> ();
		// Setting win on a bare Level_Bonus object raises the bonus from the $1000 a loss gives to
		// $5000.
		bonus.AddComponent<Level_Bonus> ().win = true;
		Engine.Frame ();
		Assert.Equal ("Level Bonus: $5000", Game.Text ("Bonus"));
	}

	[Fact] // race position; equal z counts as first
	public void Position_is_second_behind_the_challenger_and_first_level_with_it_after_two_seconds ()
	{
		Game.Start ("Level_01");
		var icon = Game.Find ("Position_Icon").GetComponent<Image> ();
		// The position icon has no sprite before two seconds.
		Engine.Run (1.9f);
		Assert.Null (icon.sprite);
		Engine.Run (0.2f);
		Assert.Equal (("Position_2nd", 2), (icon.sprite.name, Position_Controller.position));
		// Moving the player to z 10 must flip the position to first; by the test's name this puts
		// the player level with the challenger.
		Game.Find ("Player").transform.position = new Vector3 (0, 0, 10);
		Engine.Frame ();
		Assert.Equal (("Position_1st", 1), (icon.sprite.name, Position_Controller.position));
	}

	[Fact] // progress bar
	public void Progress_bar_moves_by_speed_places_the_checkpoint_once_and_the_panel_slides_in ()
	{
		Game.Start ("Level_01");
		var player = Game.Find ("Player");
		// A fixed forward speed of 220 on the player's controller drives the progress bar.
		player.GetComponent<CharacterController> ().velocity = new Vector3 (0, 0, 220);
		var bar = Game.Find ("Progress_Player").transform;
		// Before play starts, the bar stays at its start, -156.
		Engine.Run (3.9f);
		Assert.Equal (-156, bar.localPosition.x);
		Engine.Run (1.1f);
		Assert.InRange (bar.localPosition.x, -147.5f, -144.5f); // 220 / (180 + 40) = 1 a tick
		// By five seconds the progress panel has slid in to y 348.
		Assert.Equal (348, Game.Find ("Progress_Panel").transform.localPosition.y);

		// With the bar put near its end at 155.5, a checkpoint must appear 160 to 200 units ahead
		// of the player, and the bar then stops at 156.5.
		bar.localPosition = new Vector3 (155.5f, 0, 0);
		Engine.Run (0.15f);
		var checkpoint = Game.Find ("CheckPoint(Clone)");
		Assert.InRange (checkpoint.transform.position.z - player.transform.position.z, 160, 200);
		Engine.Run (1);
		Assert.Equal (156.5f, bar.localPosition.x);
		// Once that checkpoint is destroyed no second one may appear, so the checkpoint is placed
		// only once.
		Object.Destroy (checkpoint);
		Engine.Run (0.5f);
		Assert.True (Game.Find ("CheckPoint(Clone)") == null);
	}

	[Theory] // player weapon; each weapon at its own rate
	[InlineData (1, 7)]
	[InlineData (2, 6)]
	[InlineData (3, 15)]
	[InlineData (4, 7)]
	[InlineData (5, 15)]
	public void Held_fire_button_spends_rounds_at_the_weapons_rate (int weapon, int rounds)
	{
		// Fire is held for two seconds from the start of play. Ammo starts at 80, so weapon 3,
		// which spends 15 rounds, leaves "65"; the weapon is set after Start because Start resets
		// it to 3.
		Game.Start ("Level_01");
		Engine.Run (4.1f);
		Weapon.weapon = weapon;
		Game.Tap ("Buttons", "Shooting_Start");
		Engine.Run (2);
		Game.Tap ("Buttons", "Shooting_Stop");
		Assert.Equal ((80 - rounds).ToString (), Game.Text ("Bullets"));
	}

	[Fact] // the bullet's flight, and the reload at empty ammo
	public void Bullets_fly_with_their_trail_and_vanish_and_empty_ammo_reloads_60 ()
	{
		Game.Start ("Level_01");
		Engine.Run (4.1f);
		// Half a second of flight must carry the bullet 150 units forward, 300 a second, with its
		// trail renderer on, and 1.2 s after firing it is gone.
		Game.Tap ("Buttons", "Shooting_Start");
		Engine.Run (0.1f);
		var bullet = Game.Find ("bullet");
		var z = bullet.transform.position.z;
		Engine.Run (0.5f);
		Assert.True (bullet.GetComponent<Bullet> ().trail.GetComponent<Renderer> ().enabled);
		Assert.Equal (z + 150, bullet.transform.position.z, 0);
		Engine.Run (0.6f);
		Assert.True (bullet == null);

		// With one round left and fire still held, the ammo reaches 0; a second after fire is
		// released it reloads to 60 and no bullet remains.
		Bullets_Controller.bullets = 1;
		Engine.Run (0.5f);
		Assert.Equal ("0", Game.Text ("Bullets"));
		Game.Tap ("Buttons", "Shooting_Stop");
		Engine.Run (1);
		Assert.Equal ("60", Game.Text ("Bullets"));
		Assert.True (Game.Find ("bullet") == null);
	}

	[Fact] // enemy gunner, whose shots leave the player's ammo alone
	public void Gunner_fires_from_level_3_four_seconds_on_four_off_without_spending_the_players_ammo ()
	{
		// On level 3 the gunner starts between 3.9 s and 4.4 s, fires for four seconds, stops, and
		// is firing again by 12.5 s, while the player's Bullets label stays at 80.
		Game.Start ("Level_03", level: 3);
		var gunner = Game.Find ("Challenger").GetComponent<Weapon_Challenger> ();
		Engine.Run (3.9f);
		Assert.True (Game.Find ("bullet") == null);
		Engine.Run (0.5f);
		Assert.True (gunner.shooting && Game.Find ("bullet") != null);
		Engine.Run (4);
		Assert.False (gunner.shooting);
		Engine.Run (1.6f);
		Assert.True (Game.Find ("bullet") == null);
		Assert.Equal ("80", Game.Text ("Bullets"));
		Engine.Run (2.5f);
		Assert.True (gunner.shooting);

		// On level 2 the gunner never fires in six seconds.
		Game.Start ("Level_02", level: 2);
		Engine.Run (6);
		Assert.True (Game.Find ("bullet") == null);
	}

	[Fact] // arrow to challenger
	public void Arrow_points_at_the_challenger_and_hides_once_the_race_is_ready ()
	{
		Game.Start ("Level_01");
		Engine.Frame ();
		var arrow = Game.Find ("Arrow").transform;
		// The arrow's forward vector and the unit vector toward the challenger must match to three
		// decimals.
		var pointing = arrow.rotation * Vector3.forward;
		var towards = Game.Find ("Challenger").transform.position - arrow.position;
		Assert.Equal (0, Vector3.Distance (pointing, towards * (1 / towards.magnitude)), 3);
		// race_ready removes the arrow model.
		CheckPoint_Start.race_ready = true;
		Engine.Frame ();
		Assert.True (Game.Find ("Arrow_Model") == null);
	}

	[Fact] // cameras and track
	public void Cameras_follow_the_intro_and_the_door_and_the_track_shows_when_the_race_is_ready ()
	{
		Game.Start ("Level_01");
		var cameras = Game.Find ("Cameras").GetComponent<Cameras_Canvas_Manager> ();
		var intro = Game.Find ("Intro").GetComponent<Intro_Controller> ();
		var track = Game.Find ("Track_Manager").GetComponent<Track_Manager> ().track;
		// Lists the active objects among these eight in this order, so Equal also checks which
		// ones are on.
		GameObject[] shown () => new[] { cameras.camera_human, cameras.canvas_human, cameras.camera_car, cameras.canvas_car,
			intro.camera_01, intro.camera_02, intro.camera_03, intro.camera_04 }.Where (o => o.activeSelf).ToArray ();
		// During the countdown two objects are active, one of them the human camera; neither the
		// last intro camera nor the track is.
		Engine.Run (1);
		Assert.Equal (2, shown ().Length);
		Assert.Contains (cameras.camera_human, shown ());
		Assert.False (intro.camera_04.activeSelf || track.activeSelf);
		Engine.Run (3.2f);
		// Once play runs, driving swaps the human camera and canvas for the car ones within 0.2 s
		// and back again, with intro camera 4 on throughout.
		Door.driving = true;
		Engine.Run (0.2f);
		Assert.Equal (new[] { cameras.camera_car, cameras.canvas_car, intro.camera_04 }, shown ());
		Door.driving = false;
		Engine.Run (0.2f);
		Assert.Equal (new[] { cameras.camera_human, cameras.canvas_human, intro.camera_04 }, shown ());
		CheckPoint_Start.race_ready = true;
		// race_ready must show the track within 0.25 s.
		Engine.Run (0.25f);
		Assert.True (track.activeSelf);
	}

	[Fact] // tutorial
	public void Tutorial_goes_at_a_touch_above_200_pixels ()
	{
		Game.Start ("Level_01");
		Engine.Frame ();
		// A touch at 150 keeps the tutorial and one at 250 removes it; by the test's name, the
		// line is at 200.
		Input.Touch (150);
		Engine.Frame ();
		Assert.True (Game.Find ("Tutorial") != null);
		Input.Touch (250);
		Engine.Frame ();
		Assert.True (Game.Find ("Tutorial") == null);
	}
}

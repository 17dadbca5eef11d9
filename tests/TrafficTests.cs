/*
 * Each test starts Level_01 through the Game and Engine helpers, advances frames or seconds, then
 * checks scene objects found by path. Together they cover which challenger model is shown per
 * level, how spinning parts turn, where traffic spawns and when it is removed, lane and crash
 * messages, and the challenger's paint.
 */
using UnityEngine;
using Xunit;

/// <summary>The challenger and the traffic of a level scene.</summary>
public class TrafficTests
{
	/// <summary>
	/// Level 8 maps to challenger 2 and level 24 to challenger 6, so the model cycles through six;
	/// level 25 shows none.
	/// </summary>
	[Theory] // challenger per level
	[InlineData (1, 1)]
	[InlineData (8, 2)]
	[InlineData (24, 6)]
	[InlineData (25, 0)]
	public void Each_level_shows_its_challenger_repeating_every_six_up_to_level_24 (int level, int shown)
	{
		Game.Start ("Level_01", level: level);
		Engine.Frame ();
		// Exactly one child is expected to exist when shown is 1 to 6, and none when shown is 0.
		for (int i = 1; i <= 6; i++)
			Assert.Equal (i == shown, Game.Find ("Challenger/Challenger_0" + i) != null);
	}

	[Fact] // spinning parts
	public void Wheels_and_spinning_objects_turn_by_rate_times_frame_time ()
	{
		Game.Start ("Level_01");
		Engine.Run (1);
		var facing = Game.Find ("Coin").transform.rotation * Vector3.forward;
		// After one second the coin is expected to face along +x, within three decimals.
		Assert.Equal (0, Vector3.Distance (facing, new Vector3 (1, 0, 0)), 3);
		var wheels = Game.Find ("Challenger/Wheels").transform;
		var before = wheels.localRotation * Vector3.up;
		Engine.Frame ();
		// The expected turn is -8000 degrees per second about local x, times one frame step.
		var turned = Quaternion.Euler (-8000 * Engine.Step, 0, 0) * before;
		Assert.Equal (0, Vector3.Distance (wheels.localRotation * Vector3.up, turned), 3);
	}

	[Fact] // traffic
	public void Vehicles_are_placed_at_their_spawners_and_removed_when_passed_far_or_when_the_race_is_ready ()
	{
		Game.Start ("Level_01");
		// Limiting both spawners to one vehicle and one prefab keeps the clone names and positions
		// predictable.
		Game.Find ("Traffic").GetComponent<Vehicles> ().object_qty = 1;
		var creator = Game.Find ("Vehicle_Creator").GetComponent<Vehicle_Creator_Single> ();
		creator.@object = new[] { creator.@object[1] };
		creator.object_qty = 1;
		Engine.Run (0.1f);
		var spawned = Game.Find ("Traffic/Car_01(Clone)");
		var created = Game.Find ("Car_02(Clone)");
		Assert.Equal ((0f, 0f, 60f), (spawned.transform.position.x, spawned.transform.position.y, spawned.transform.position.z));
		Assert.Equal ((6f, 0f, 120f), (created.transform.position.x, created.transform.position.y, created.transform.position.z));

		var player = Game.Find ("Player").transform;
		// At z 75 the player has passed the car at 60 but not the car at 120, so only the first is
		// removed.
		player.position = new Vector3 (0, 0, 75);
		Engine.Run (0.1f);
		Assert.True (spawned == null && created != null);
		player.position = new Vector3 (0, 0, -90);
		Engine.Run (0.1f);
		Assert.True (created == null);
		Assert.Equal (-90, Game.Find ("SideBlock").transform.position.z);
		// The flag is static and stays true after this test.
		CheckPoint_Start.race_ready = true;
		Engine.Frame ();
		Assert.True (Game.Find ("Traffic") == null);
	}

	[Fact] // lanes and crashes
	public void A_challenger_entering_a_lane_gets_its_lane_and_a_vehicle_touching_the_player_crashes_once ()
	{
		Game.Start ("Level_01");
		Game.Find ("Traffic").GetComponent<Vehicles> ().object_qty = 1;
		var challenger = Game.Listen ("Challenger");
		Engine.Frame ();
		var vehicle = Game.Listen ("Traffic/Car_01(Clone)");
		// The car spawned at z 60 sits one unit ahead of the player at 59, so they touch.
		Game.Find ("Challenger").transform.position = new Vector3 (0, 0, 99);
		Game.Find ("Player").transform.position = new Vector3 (0, 0, 59);
		var output = Game.Output (() => Engine.Run (0.5f));
		Assert.Equal (new[] { "Lane_03" }, challenger.got);
		Assert.Equal (new[] { "Crash" }, vehicle.got);
		// The crash is logged once, not once per frame of contact.
		Assert.Single (output.Split ('\n'), l => l.Trim () == "crashed with player");
	}

	[Fact] // the challenger's paint is a random palette colour, not the saved choice
	public void The_challenger_is_painted_a_palette_colour ()
	{
		var palette = new[] { new Color32 (152, 0, 0, 255), new Color32 (24, 52, 81, 255), new Color32 (49, 49, 49, 255),
			new Color32 (140, 140, 140, 255), new Color32 (43, 14, 42, 255), new Color32 (0, 0, 0, 255),
			new Color32 (43, 118, 0, 235), new Color32 (255, 132, 0, 255) };
		Game.Start ("Level_01");
		Engine.Frame ();
		Assert.Contains ((Color32)Game.Find ("Challenger/Body").GetComponent<Renderer> ().materials[0].color, palette);
	}
}

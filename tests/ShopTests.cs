/*
 * Checks the garage shop scene and what it saves: colour and texture lockers and buttons, vehicle
 * statistics, vehicle unlocks and the video reward, plus the random texture that challengers roll
 * in a level. Purchases are read back through PlayerPrefs, so a test that sets prefs first starts
 * with keep_prefs, or the saved values would be wiped. Listen puts a Recorder on an object, and
 * its got list shows which messages the shop sent there, such as Audio_Cant on a refused purchase.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The garage shop, scene 5.</summary>
public class ShopTests
{
	/// <summary>
	/// Index 0 of a vehicle's materials holds its paint colour and index 1 its texture, as the
	/// tests below read them.
	/// </summary>
	static Material Material (string vehicle, int index) => Game.Find (vehicle).GetComponent<Renderer> ().materials[index];

	[Fact] // colour shop
	public void Colour_locker_refuses_short_money_sells_at_5000_and_a_colour_button_paints_and_saves ()
	{
		// 4999 is one short of the 5000 a locker costs.
		Game.Start ("Shop", money: 4999);
		var audio = Game.Listen ("Audio_Controller");
		var shop = Game.Listen ("Shop");
		Engine.Frame ();
		Assert.Equal (new Color32 (152, 0, 0, 255), (Color32)Material ("Vehicle", 0).color);
		Game.Tap ("Colors/locker_02", "Unlock");
		Engine.Frame ();
		// A refused purchase sends Audio_Cant to the audio controller and Shop to the shop object,
		// and the locker stays.
		Assert.Equal (new[] { "Audio_Cant" }, audio.got);
		Assert.Equal (new[] { "Shop" }, shop.got);
		Assert.True (Game.Find ("Colors/locker_02") != null);
		Controller.money = 5000;
		Game.Tap ("Colors/locker_02", "Unlock");
		Engine.Frame ();
		// At 5000 the purchase leaves 0, saves that money and the locker's key, and removes the
		// locker.
		Assert.Equal ((0f, 0, 1), (Controller.money, PlayerPrefs.GetInt ("money"), PlayerPrefs.GetInt ("locker_item_b_02")));
		Assert.True (Game.Find ("Colors/locker_02") == null);
		// Button_03 paints the vehicle and saves 3 as its colour.
		Game.Tap ("Colors/Button_03", "Set");
		Engine.Frame ();
		Assert.Equal (new Color32 (49, 49, 49, 255), (Color32)Material ("Vehicle", 0).color);
		Assert.Equal (3, PlayerPrefs.GetInt ("player_object_01_item_b"));
	}

	[Fact] // saved lockers and colours on load; a colour outside the palette leaves the paint
	public void Saved_lockers_are_gone_on_load_and_an_unknown_colour_keeps_the_paint ()
	{
		// The prefs are set before Start and kept, so the scene loads with locker 3 bought and
		// colour 7 chosen.
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("locker_item_b_03", 1);
		PlayerPrefs.SetInt ("player_object_01_item_b", 7);
		Game.Start ("Shop", keep_prefs: true);
		Engine.Frame ();
		Assert.True (Game.Find ("Colors/locker_03") == null && Game.Find ("Colors/locker_04") != null);
		Assert.Equal (new Color32 (43, 118, 0, 235), (Color32)Material ("Vehicle", 0).color);
		// 9 lies outside the palette, so the paint from colour 7 must stay.
		Shop.player_object_01_item_b = 9;
		Engine.Frame ();
		Assert.Equal (new Color32 (43, 118, 0, 235), (Color32)Material ("Vehicle", 0).color);
	}

	[Fact] // texture shop
	public void Texture_buttons_show_and_save_and_texture_lockers_refuse_sell_or_vanish_when_saved_elsewhere ()
	{
		Game.Start ("Shop", money: 4999);
		var audio = Game.Listen ("Audio_Controller");
		Engine.Run (0.1f);
		// No frame runs before the check, so the refusal is sent straight from the Unlock call.
		Game.Tap ("Textures/locker_05", "Unlock");
		Assert.Equal (new[] { "Audio_Cant" }, audio.got);
		Controller.money = 5000;
		Assert.Equal ("Texture_01", Material ("Vehicle", 1).mainTexture.name);
		Game.Tap ("Textures/Button_04", "Set");
		Engine.Frame ();
		Assert.Equal (("Texture_04", 4), (Material ("Vehicle", 1).mainTexture.name, PlayerPrefs.GetInt ("player_object_01_item_c")));
		Game.Tap ("Textures/locker_05", "Unlock");
		Engine.Frame ();
		Assert.Equal ((0f, 1), (Controller.money, PlayerPrefs.GetInt ("locker_item_c_05")));
		Assert.True (Game.Find ("Textures/locker_05") == null);
		// A locker key saved while the scene runs removes locker 7 within a second, so the lockers
		// keep checking the prefs and not only at load.
		PlayerPrefs.SetInt ("locker_item_c_07", 1);
		Engine.Run (1);
		Assert.True (Game.Find ("Textures/locker_07") == null && Game.Find ("Textures/locker_08") != null);
	}

	[Fact] // challengers that start in the same frame roll a texture each
	public void Challengers_starting_together_are_not_all_given_the_same_texture ()
	{
		Game.Start ("Level_01");
		// Twenty copies of the challenger body start on the same frame; the test passes as long as
		// they don't all end with one texture.
		var bodies = new GameObject[20];
		for (int i = 0; i < bodies.Length; i++)
			bodies[i] = GameObject.Instantiate (Game.Find ("Challenger/Body"));
		Engine.Run (0.1f);
		Assert.True (bodies.Select (b => b.GetComponent<Renderer> ().materials[1].mainTexture.name).Distinct ().Count () > 1);
	}

	[Fact] // vehicle statistics
	public void Statistic_bars_show_the_selected_vehicles_speed_and_power ()
	{
		Game.Start ("Shop");
		Engine.Frame ();
		// Vehicle 1 shows speed 0.5 and power 0.3; a frame after switching to vehicle 4 the bars
		// read 0.64 and 0.7.
		Assert.Equal ((0.5f, 0.3f), (Game.Find ("Speed_Bar").transform.localScale.x, Game.Find ("Power_Bar").transform.localScale.x));
		Shop.player_object = 4;
		Engine.Frame ();
		Assert.Equal ((0.64f, 0.7f), (Game.Find ("Speed_Bar").transform.localScale.x, Game.Find ("Power_Bar").transform.localScale.x));
	}

	[Fact] // vehicle unlock
	public void Item_unlocks_and_saves_its_vehicle ()
	{
		Game.Start ("Shop");
		Shop.player_object_03 = 0;
		// An item with ca 3 unlocks vehicle 3 and saves it under the player_object_03 key.
		new GameObject ("Reward").AddComponent<item> ().ca = 3;
		Engine.Frame ();
		Assert.Equal ((1, 1), (Shop.player_object_03, PlayerPrefs.GetInt ("player_object_03")));
	}

	[Fact] // video reward, the third and the fourth video
	public void Three_videos_pay_5000_each_then_the_panel_goes_and_stays_gone ()
	{
		Game.Start ("Shop", money: 0);
		var ads = Game.Listen ("Ads");
		Engine.Frame ();
		// Each video pays 5000 between 0.9 s and 1.1 s after its tap: at 0.9 s after the third tap
		// 10000 is held, and 15000 after.
		for (int video = 1; video <= 3; video++) {
			Game.Tap ("Button_Video", "Button_Video");
			Engine.Run (0.9f);
			Assert.Equal (5000 * (video - 1), Controller.money);
			Engine.Run (0.2f);
		}
		// Three videos send three messages to Ads and remove the video panel.
		Assert.Equal ((15000f, 3), (Controller.money, ads.got.Count));
		Assert.True (Game.Find ("Panel_Video") == null);
		Game.Start ("Shop", money: 0);
		// A restart with can_show already at 4 keeps the panel hidden from the start.
		Video_Reward.can_show = 4;
		Engine.Frame ();
		Assert.True (Game.Find ("Panel_Video") == null);
	}
}

/*
 * Builds each scene as a tree of named GameObjects and fills the script fields that would
 * otherwise be set by hand. Register maps build indexes 0 to 5 to names and build methods through
 * Add, and Engine.LoadScene later runs the matching build. Small helpers create objects with a
 * parent and local position, a Text, a box collider or an AudioSource. Templates such as bullets,
 * vehicles, the score table and the countdown texts go through Engine.Prefab, which takes them out
 * of the scene so that only copies of them ever run. All four race levels share one build method.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the scenes: registers them by build index and name and builds each one's
/// objects in code when it is loaded, with the inspector references filled. Art is blank.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		// Scene 0 must be named Main, because Program loads Main when no scene name is given.
		Add (0, "Main", Main_Scene);
		// Levels 1 to 4 get build indexes equal to their number and names Level_01 to Level_04,
		// and all of them use the Level build.
		for (int level = 1; level <= 4; level++)
			Add (level, "Level_0" + level, Level);
		Add (5, "Shop", Shop_Scene);
	}

	/// <summary>
	/// The build is wrapped so that each load first prints its index and name, for example "Scene 5
	/// Shop loaded", before any object exists.
	/// </summary>
	static void Add (int index, string name, Action build) =>
		Engine.AddScene (index, name, () => { Console.WriteLine ("Scene " + index + " " + name + " loaded"); build (); });

	/// <summary>
	/// The position is local, so x, y and z are relative to the parent when one is given. The
	/// GameObject constructor has already registered the object in the scene.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var o = new GameObject (name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3 (x, y, z);
		return o;
	}

	/// <summary>
	/// Every UI object carries a Text, so Show prints a text part even for panels such as
	/// Progress_Panel.
	/// </summary>
	static GameObject Ui (string name, GameObject parent = null, float x = 0, float y = 0)
	{
		var o = Obj (name, parent, x, y);
		o.AddComponent<RectTransform> ();
		o.AddComponent<Text> ();
		return o;
	}

	/// <summary>
	/// The size is in local units and is scaled by the object's lossy scale in the overlap test. A
	/// trigger box gets OnTriggerEnter once, when the overlap starts; a solid box gets
	/// OnCollisionStay on each frame of the overlap.
	/// </summary>
	static GameObject Box (GameObject o, float x, float y, float z, bool trigger = false)
	{
		var box = o.AddComponent<Collider> ();
		box.size = new Vector3 (x, y, z);
		box.isTrigger = trigger;
		return o;
	}

	/// <summary>
	/// Each scene that calls this builds its own Audio_Controller with its own four named clips.
	/// </summary>
	static void Audio_Controller ()
	{
		var audio = Obj ("Audio_Controller");
		audio.AddComponent<AudioSource> ();
		var sound = audio.AddComponent<Sound_Controller> ();
		sound.audio_01 = new AudioClip ("Music_01");
		sound.audio_02 = new AudioClip ("Music_02");
		sound.audio_03 = new AudioClip ("Music_03");
		sound.audio_04 = new AudioClip ("Music_04");
	}

	static void Main_Scene ()
	{
		Obj ("Controller").AddComponent<Controller> ();
		Obj ("Ads").AddComponent<ChartBoost_Load> ();
		Audio_Controller ();
		Obj ("Tester").AddComponent<Tester> ();
	}

	/// <summary>A vehicle body: paint (material 0) and texture (material 1) from the shop's choices.</summary>
	static GameObject Body (GameObject o, bool challenger)
	{
		o.AddComponent<Renderer> ().materials = new[] { new Material ("Paint"), new Material ("Decal") };
		o.AddComponent<item_b_Update> ().challenger = challenger;
		var textures = o.AddComponent<item_c_update> ();
		textures.challenger = challenger;
		// The fields item_c_01 to item_c_10 are filled by reflection, and ToString("00") turns 1
		// into 01 and leaves 10 as 10. GetField gives null for a name the class lacks, so a
		// renamed field makes this line throw during the scene build.
		for (int i = 1; i <= 10; i++)
			typeof (item_c_update).GetField ("item_c_" + i.ToString ("00")).SetValue (textures, new Texture ("Texture_" + i.ToString ("00")));
		return o;
	}

	static GameObject Bullet_Prefab ()
	{
		// The Trail child starts with its renderer off. Prefab removes the bullet and its trail
		// together, and each Instantiate copy gets its trail field mapped to its own Trail.
		var bullet = Obj ("Bullet");
		var trail = Obj ("Trail", bullet);
		trail.AddComponent<Renderer> ().enabled = false;
		bullet.AddComponent<Bullet> ().trail = trail;
		return Engine.Prefab (bullet);
	}

	static GameObject Sound (string name, GameObject parent)
	{
		var sound = Obj (name, parent);
		sound.AddComponent<AudioSource> ();
		return sound;
	}

	static GameObject Vehicle_Prefab (string name)
	{
		// Body and Wheels are children, so Prefab removes the whole tree, and each copied car
		// carries its own 2 by 1.5 by 4 collider on its Body.
		var vehicle = Obj (name);
		vehicle.AddComponent<Destroy_After_Surpass> ().distance = 10;
		vehicle.AddComponent<Destroy_After_Distance> ();
		Box (Obj ("Body", vehicle), 2, 1.5f, 4).AddComponent<Vehicles_Collider> ();
		Obj ("Wheels", vehicle).AddComponent<Vehicles_Wheels> ();
		return Engine.Prefab (vehicle);
	}

	static GameObject Text_Prefab (string name) => Engine.Prefab (Ui (name));

	static void Level ()
	{
		Audio_Controller ();

		// The player and challenger boxes are solid and 2 by 1.5 by 4 in size, so while they
		// overlap both get OnCollisionStay on every frame.
		var player = Box (Obj ("Player"), 2, 1.5f, 4);
		player.tag = "Player";
		// This CharacterController is what Program's drive action sets and what the engine moves
		// on each physics step.
		player.AddComponent<CharacterController> ();
		player.AddComponent<AudioSource> ();
		Body (Obj ("Body", player), false);
		Obj ("Emitter", player).AddComponent<Emitter> ();
		var weapon = player.AddComponent<Weapon> ();
		weapon.bullet = Bullet_Prefab ();
		weapon.sound = Sound ("Weapon_Sound", player);
		weapon.flare = Obj ("Flare", player);
		weapon.flare.AddComponent<Weapon_Flare> ();
		var arrow = Obj ("Arrow", player, 0, 2, 0).AddComponent<Arrow> ();
		arrow.arrow_obj = Obj ("Arrow_Model", arrow.gameObject);

		// The challenger starts 2 to the side of and 10 ahead of the player's origin.
		var challenger = Box (Obj ("Challenger", null, 2, 0, 10), 2, 1.5f, 4);
		challenger.tag = "challenger";
		challenger.AddComponent<CharacterController> ();
		Body (Obj ("Body", challenger), true);
		var challengers = challenger.AddComponent<Challenger_Update> ();
		// Six models are children of the challenger, and only the first is active.
		// Challenger_Update's fields challenger_object_01 to 06 are set by reflection, so they
		// keep the same name pattern.
		for (int i = 1; i <= 6; i++) {
			var model = Obj ("Challenger_0" + i, challenger);
			model.SetActive (i == 1);
			typeof (Challenger_Update).GetField ("challenger_object_0" + i).SetValue (challengers, model);
		}
		Obj ("Wheels", challenger).AddComponent<Challenger_Wheels> ();
		var gunner = challenger.AddComponent<Weapon_Challenger> ();
		// The challenger fires copies of the same bullet prefab as the player.
		gunner.bullet = weapon.bullet;
		gunner.sound = Sound ("Gun_Sound", challenger);
		gunner.flare = Obj ("Gun_Flare", challenger);
		gunner.flare.AddComponent<Weapon_Flare> ();

		var hud = Obj ("HUD");
		hud.AddComponent<RectTransform> ();
		Ui ("Level", hud).AddComponent<Level> ();
		Ui ("Money", hud).AddComponent<Money> ();
		var score_table = Obj ("ScoreTable");
		Ui ("Level_Bonus", score_table).AddComponent<Level_Bonus> ();
		Ui ("Position", score_table).AddComponent<Position> ();
		Ui ("Time_Left", score_table).AddComponent<Time_Left_Controller> ();
		// The score table and its three texts leave the scene here, so the timer receives only a
		// template.
		Engine.Prefab (score_table);
		var timer = Ui ("Timer", hud).AddComponent<Timer_Controller> ();
		timer.player = player;
		timer.scoretable = score_table;
		// Both Timer and Timer_Shade run Timer_Controller. Only the shade copy has shade set, and
		// only the first copy gets player and scoretable.
		Ui ("Timer_Shade", hud).AddComponent<Timer_Controller> ().shade = true;
		Ui ("Bullets", hud).AddComponent<Bullets_Controller> ();
		var position = Obj ("Position_Icon", hud);
		position.AddComponent<Image> ();
		var positions = position.AddComponent<Position_Controller> ();
		positions.position_01 = new Sprite ("Position_1st");
		positions.position_02 = new Sprite ("Position_2nd");
		// The panel sits 400 units up, and Progress_Player is placed 156 to the left inside it.
		var panel = Ui ("Progress_Panel", hud, 0, 400);
		panel.AddComponent<Progress_Bar> ();
		var checkpoint = Box (Obj ("CheckPoint"), 20, 10, 2, true);
		checkpoint.AddComponent<CheckPoint_Start> ();
		// The trigger checkpoint, 20 by 10 by 2, is made a prefab inside this assignment, so
		// Progress_Bar_Player holds a template that is not in the scene.
		Ui ("Progress_Player", panel, -156).AddComponent<Progress_Bar_Player> ().checkpoint = Engine.Prefab (checkpoint);
		var warning = Obj ("Timer_Warning", hud);
		warning.AddComponent<RawImage> ().texture = new Texture ("Warning");
		warning.AddComponent<Timer_Warning> ();
		var buttons = Obj ("Buttons", hud);
		buttons.AddComponent<Buttons> ();
		Obj ("Turbo", buttons).AddComponent<Button_Turbo> ();
		// The pause canvas is a prefab, and its Loading_MainMenu text is a separate prefab rather
		// than a child.
		var pause = Engine.Prefab (Obj ("Canvas_Pause"));
		pause.AddComponent<Canvas_Pause> ().loading_mainmenu = Text_Prefab ("Loading_MainMenu");
		Obj ("Pause", hud).AddComponent<Pause_GamePlay> ().pause = pause;
		Ui ("Level_Number", Obj ("Level_Overlay")).AddComponent<Level_Controller> ();

		var countdown = Obj ("CountDown");
		countdown.AddComponent<AudioSource> ();
		var count = countdown.AddComponent<CountDown> ();
		count.three = Text_Prefab ("Three");
		count.two = Text_Prefab ("Two");
		count.one = Text_Prefab ("One");
		count.go = Text_Prefab ("Go");
		// The countdown receives the live Buttons object, while its four number texts are
		// templates.
		count.buttons = buttons;

		var cameras = Obj ("Cameras").AddComponent<Cameras_Canvas_Manager> ();
		cameras.camera_human = Obj ("Camera_Human");
		cameras.canvas_human = Obj ("Canvas_Human");
		cameras.camera_car = Obj ("Camera_Car");
		cameras.canvas_car = Obj ("Canvas_Car");
		var intro = Obj ("Intro").AddComponent<Intro_Controller> ();
		intro.camera_01 = Obj ("Camera_Intro_01");
		intro.camera_02 = Obj ("Camera_Intro_02");
		intro.camera_03 = Obj ("Camera_Intro_03");
		intro.camera_04 = Obj ("Camera_Main");
		Obj ("Track_Manager").AddComponent<Track_Manager> ().track = Obj ("Track");

		// The same two car prefabs back both the traffic and the single creator, and object_qty
		// matches the array length of 2.
		var cars = new[] { Vehicle_Prefab ("Car_01"), Vehicle_Prefab ("Car_02") };
		var traffic = Obj ("Traffic", null, 0, 0, 60).AddComponent<Vehicles> ();
		traffic.@object = cars;
		traffic.object_qty = 2;
		var creator = Obj ("Vehicle_Creator", null, 6, 0, 120).AddComponent<Vehicle_Creator_Single> ();
		creator.@object = cars;
		creator.object_qty = 2;
		// x = -12 + 4 * lane places lanes 1 to 4 at x -8, -4, 0 and 4, 100 ahead, each as a
		// trigger 4 wide.
		for (int lane = 1; lane <= 4; lane++)
			Box (Obj ("Lane_0" + lane, null, -12 + 4 * lane, 0, 100), 4, 4, 2, true).AddComponent<Vehicle_Set_Trigger> ().lane = lane;
		Obj ("SideBlock", null, 10).AddComponent<SideBlock> ();

		Obj ("Button_Video", Obj ("Panel_Video")).AddComponent<Video_Reward> ();
		Obj ("Canvas_FullVersion").AddComponent<Canvas_FullVersion> ();
		Obj ("ChartBoost_Show").AddComponent<ChartBoost_Show> ();
		Obj ("Tutorial").AddComponent<Tutorial> ();
		Obj ("Coin", null, 0, 1, 30).AddComponent<ObjectSpin> ().DegreesY = 90;
	}

	static void Shop_Scene ()
	{
		Obj ("Shop").AddComponent<Shop> ();
		Audio_Controller ();
		// This Ads object is left empty, unlike Main's, which gets ChartBoost_Load.
		Obj ("Ads");
		Ui ("Money").AddComponent<Money> ();
		// The two previews are told apart only by the challenger flag that Body passes to their
		// item scripts.
		Body (Obj ("Vehicle"), false);
		Body (Obj ("Challenger_Vehicle"), true);
		var colors = Obj ("Colors");
		// Colour buttons are named by concatenation, as Button_01 to Button_08. Texture buttons
		// use ToString("00"), so the last one is Button_10 and not Button_010.
		for (int i = 1; i <= 8; i++) {
			Obj ("Button_0" + i, colors).AddComponent<Button_item_b> ();
			Obj ("locker_0" + i, colors).AddComponent<Button_Locker_item_b> ();
		}
		var textures = Obj ("Textures");
		for (int i = 1; i <= 10; i++) {
			Obj ("Button_" + i.ToString ("00"), textures).AddComponent<Button_item_c> ();
			Obj ("locker_" + i.ToString ("00"), textures).AddComponent<Button_item_c_locker> ();
		}
		var statistic = Obj ("Statistic").AddComponent<Statistic> ();
		statistic.speed = Obj ("Speed_Bar", statistic.gameObject);
		statistic.power = Obj ("Power_Bar", statistic.gameObject);
		Obj ("Button_Video", Obj ("Panel_Video")).AddComponent<Video_Reward> ();
	}
}

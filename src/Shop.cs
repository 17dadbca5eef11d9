using UnityEngine;

/// <summary>
/// The garage shop's shared state: the selected vehicle, the unlocked vehicles and each vehicle's
/// colour (item_b) and texture (item_c) choice.
/// </summary>
public class Shop : MonoBehaviour
{
	[System.NonSerialized]
	public static int player_object = 1;

	[System.NonSerialized]
	public static int player_object_02, player_object_03, player_object_04, player_object_05, player_object_06;

	[System.NonSerialized]
	public static int player_object_01_item_b, player_object_02_item_b, player_object_03_item_b,
		player_object_04_item_b, player_object_05_item_b, player_object_06_item_b;

	[System.NonSerialized]
	public static int player_object_01_item_c, player_object_02_item_c, player_object_03_item_c,
		player_object_04_item_c, player_object_05_item_c, player_object_06_item_c;
}

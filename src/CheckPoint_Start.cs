using UnityEngine;

/// <summary>
/// The race checkpoint's shared flags, read by the race scripts.
/// </summary>
public class CheckPoint_Start : MonoBehaviour
{
	[System.NonSerialized]
	public static bool race_ready;
	[System.NonSerialized]
	public static bool race_started;
	[System.NonSerialized]
	public static bool show_canvas_car;
}

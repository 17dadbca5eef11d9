using UnityEngine;

/// <summary>
/// The car door's shared flag: true while the player sits in the car.
/// </summary>
public class Door : MonoBehaviour
{
	[System.NonSerialized]
	public static bool driving;
}

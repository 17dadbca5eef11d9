/*
 * Holds the ammunition count shared with Weapon. Start resets it to 80, and Update shows it in
 * this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bullets_Controller : MonoBehaviour
{
	[System.NonSerialized]
	public static int bullets = 80;

	public void Start ()
	{
		bullets = 80;
	}

	public void Update ()
	{
		GetComponent<Text>().text = bullets.ToString("f0");
	}
}

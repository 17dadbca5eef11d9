/*
 * Starts and stops the player's fire by setting Weapon's static shooting flag, which the Weapon
 * loop checks.
 */
using UnityEngine;

public class Buttons : MonoBehaviour
{
	public void Start ()
	{
	}
	
	public void Shooting_Start ()
	{
		Weapon.shooting = true;
	}

	public void Shooting_Stop ()
	{
		Weapon.shooting = false;
	}
}

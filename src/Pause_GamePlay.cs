/*
 * Pauses the game from Pause or the Escape key, but only while playing and not already paused. It
 * freezes time, flips both Controller flags and spawns the pause menu, which Canvas_Pause later
 * undoes.
 */
using UnityEngine;

public class Pause_GamePlay : MonoBehaviour
{
	public GameObject pause;

	public void Pause ()
	{
		if (Controller.paused == false && Controller.can_play == true)
		{
			Time.timeScale = 0;
			Controller.paused = true;
			Controller.can_play = false;
			Instantiate(pause);
		}
	}

	public void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			Pause();
	}
}

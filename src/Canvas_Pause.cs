/*
 * Handles the pause menu. Resuming restores normal time, clears the pause and re-enables play,
 * then destroys the menu. Going to the main menu restores time and spawns the loading prefab.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Canvas_Pause : MonoBehaviour
{
	public GameObject loading_mainmenu;

	public void Play ()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);

		// Time.timeScale must go back to 1 because Pause_GamePlay set it to 0, which stops every
		// WaitForSeconds coroutine.
		Time.timeScale = 1;
		Controller.can_play = true;
		Controller.paused = false;
		Destroy(gameObject);
	}

	public void MainMenu ()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);

		Time.timeScale = 1;
		Controller.paused = false;
		
		Instantiate(loading_mainmenu);
	}
}

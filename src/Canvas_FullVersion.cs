/*
 * Handles a panel's two actions: send a click to the Audio_Controller object and open a store
 * page, or destroy the panel.
 */
using UnityEngine;

public class Canvas_FullVersion : MonoBehaviour
{
	public void Download ()
	{
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click",SendMessageOptions.DontRequireReceiver);
		Application.OpenURL("market://details?id=com.example.fullgame");
	}

	public void Close ()
	{
		Destroy(gameObject);
	}
}

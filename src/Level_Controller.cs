/*
 * Shows the current level in this Text every frame, and destroys its whole root object once play
 * is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_Controller : MonoBehaviour
{
	public void Start ()
	{
	}

	public void Update ()
	{
		GetComponent<Text>().text = Controller.level.ToString("f0");

		if (Controller.can_play == true)
			Destroy(transform.root.gameObject);
	}
}

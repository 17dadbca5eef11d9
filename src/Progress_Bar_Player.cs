/*
 * Moves a UI marker to the right in proportion to the player's forward speed, and spawns a
 * checkpoint ahead of the player near the bar's end. Start waits 0.2 s before looking up Player,
 * then Progress_Bar polls every 0.1 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Progress_Bar_Player : MonoBehaviour {

	public GameObject player;
	public float variation;
	public bool created;
	public GameObject checkpoint;
	public float speed;
	public float level_length;

	public IEnumerator Start () {

		created = false;

		// Level 0 counts as 1, so level_length is at least 220.
		if (Controller.level == 0) {
			Controller.level = 1;
		}

		// Higher levels shrink each step: level 2 gives a length of 260, so a speed of 26 moves
		// the marker 0.1 units per tick.
		variation = Controller.level * 40;
		level_length = 180 + variation;

		created = false;
		speed = 0;
		yield return new WaitForSeconds (.2f);
		player = GameObject.Find ("Player");
		StartCoroutine (Progress_Bar ());

	}

	public IEnumerator Progress_Bar () {

		while (true) {

			yield return new WaitForSeconds (.1f);

			speed = player.GetComponent<CharacterController> ().velocity.z;

			if (Controller.can_play == true) {
				if (GetComponent<RectTransform> ().localPosition.x < 156) {
					GetComponent<RectTransform> ().localPosition = new Vector3 (GetComponent<RectTransform> ().localPosition.x + speed / level_length, GetComponent<RectTransform> ().localPosition.y, GetComponent<RectTransform> ().localPosition.z);
				}
			}

			// The created flag limits this to one checkpoint, placed 200 units ahead of the player
			// in z.
			if (GetComponent<RectTransform> ().localPosition.x > 148 && created == false) {

				created = true;

				GameObject checkpoint_obj = Instantiate (checkpoint);
				checkpoint_obj.transform.position = new Vector3 (checkpoint_obj.transform.position.x, checkpoint_obj.transform.position.y, player.transform.position.z + 200);

			}
		}
	}
}

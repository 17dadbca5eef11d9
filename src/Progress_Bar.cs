using UnityEngine;

public class Progress_Bar : MonoBehaviour
{
	public void Start ()
	{
		
	}

	public void Update ()
	{
		if (Controller.can_play == true)
		{
			// Slides down at 300 units per second while playing. The block below snaps any
			// overshoot back to exactly 348.
			if (transform.localPosition.y > 348)
			{
				var x = transform.localPosition.y - 300 * Time.deltaTime;
				var y = transform.localPosition;
				y.y = x;
				transform.localPosition = y;
			}

			if (transform.localPosition.y < 348)
			{
				int x = 348;
				var y = transform.localPosition;
				y.y = x;
				transform.localPosition = y;
			}
		}
	}
}

/*
 * While play is enabled, slides this object down at 300 units per second until its local y reaches
 * 348, then holds it there.
 */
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
			if (transform.localPosition.y > 348)
			{
				var position = transform.localPosition;
				position.y = transform.localPosition.y - 300 * Time.deltaTime;
				transform.localPosition = position;
			}

			// Clamps the overshoot of the last step. For example, at 350 a step of 6 gives 344,
			// which is set back to 348.
			if (transform.localPosition.y < 348)
			{
				var position = transform.localPosition;
				position.y = 348;
				transform.localPosition = position;
			}
		}
	}
}

/*
 * Allows rewarded videos only while the static can_show is 3 or less. Each accepted press asks the
 * Ads object to show a video, and one second later adds 5000 money and plays a sound. Once
 * can_show reaches 4, the parent object is removed, either then or on the next Start.
 */
using UnityEngine;
using System.Collections;

public class Video_Reward : MonoBehaviour
{
	[System.NonSerialized]
	public static int can_show = 1;

	public void Start ()
	{
		if (can_show >= 4)
			Destroy(transform.parent.gameObject);
	}

	public void Button_Video ()
	{
		if (can_show<=3)
		{
			can_show++;
			GameObject.Find("Ads").SendMessage("Video_Show",SendMessageOptions.DontRequireReceiver);
			StartCoroutine(Reward());
		}
	}

	public IEnumerator Reward ()
	{
		yield return new WaitForSeconds(1);
		Controller.money += 5000;
		GameObject.Find("Audio_Controller").SendMessage("Audio_Money",SendMessageOptions.DontRequireReceiver);
		
		if (can_show >= 4)
			Destroy(transform.parent.gameObject);
	}
}

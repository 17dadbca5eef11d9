/*
 * Picks one of four music clips by the shared sound number, restarts this object's AudioSource
 * with it and saves the number in PlayerPrefs under "sound". Start reads the saved value and maps
 * 0, which is what comes back when nothing is saved, to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sound_Controller : MonoBehaviour
{
	[System.NonSerialized]
	public static int sound = 1;

	public AudioClip audio_01;
	public AudioClip audio_02;
	public AudioClip audio_03;
	public AudioClip audio_04;

	public void Start ()
	{
		sound = PlayerPrefs.GetInt("sound");
		
		if (sound == 0)
			sound = 1;
		
		Sound_Update();
	}

	/// <summary>
	/// Any value outside 1 to 4 keeps the previous clip, which is then restarted and saved with
	/// that value.
	/// </summary>
	public void Sound_Update ()
	{
		GetComponent<AudioSource>().Stop();

		if (sound == 1)
		GetComponent<AudioSource>().clip = audio_01;
		
		if (sound == 2)
		GetComponent<AudioSource>().clip = audio_02;
		
		if (sound == 3)
		GetComponent<AudioSource>().clip = audio_03;

		if (sound == 4)
		GetComponent<AudioSource>().clip = audio_04;
		
		GetComponent<AudioSource>().Play();

		PlayerPrefs.SetInt("sound",sound);
	}
}

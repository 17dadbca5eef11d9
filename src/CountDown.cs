/*
 * Runs the start countdown: it shows the three, two, one and go prefabs one second apart,
 * destroying each one before the next appears. It then enables play and removes itself four
 * seconds later. Once the race has started, Update fades this object's audio by one volume unit
 * per second.
 */
using UnityEngine;
using System.Collections;

public class CountDown : MonoBehaviour
{
	public GameObject three;
	public GameObject two;
	public GameObject one;
	public GameObject go;

	public GameObject buttons;

	public IEnumerator Start ()
	{
		GameObject three_clone = Instantiate(three);
		yield return new WaitForSeconds(1);
		Destroy (three_clone.gameObject);
		
		GameObject two_clone = Instantiate(two);
		yield return new WaitForSeconds(1);
		Destroy (two_clone.gameObject);
		
		GameObject one_clone = Instantiate(one);
		yield return new WaitForSeconds(1);
		Destroy (one_clone.gameObject);
		
		GameObject go_clone = Instantiate(go);

		yield return new WaitForSeconds(0.6f);

		yield return new WaitForSeconds(0.4f);
		
		// The two waits after go add up to one second, so play starts four seconds after Start.
		Controller.can_play = true;
		
		Destroy (go_clone.gameObject);

		yield return new WaitForSeconds(4);
		Destroy (gameObject);
	}

	public void Update ()
	{
		if (CheckPoint_Start.race_started == true)
		{
			GetComponent<AudioSource>().volume = GetComponent<AudioSource>().volume - 1f * Time.deltaTime;
		}
	}
}

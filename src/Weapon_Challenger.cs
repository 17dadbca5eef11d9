/*
 * Drives an automatic gun for levels 3 and up. After four seconds, one coroutine toggles shooting
 * every four seconds, and another fires a bullet, sound and flare about every 0.115 s while
 * shooting is true. The gun uses no ammunition count.
 */
using UnityEngine;
using System.Collections;

public class Weapon_Challenger : MonoBehaviour
{
	public GameObject bullet;
	public GameObject sound;
	public GameObject flare;

	public bool shooting;

	public IEnumerator Start ()
	{
		if (Controller.level >= 3)
		{
			yield return new WaitForSeconds(4);

			StartCoroutine(Shooting_Time());

			StartCoroutine(Shoot());
		}
	}

	public IEnumerator Shooting_Time ()
	{
		while (true)
		{
			// The first toggle turns shooting on, so firing starts at once and then alternates
			// four seconds on, four off.
			if (shooting == true)
				shooting = false;
			else
				shooting = true;

			yield return new WaitForSeconds(4);
		}
	}

	

	public IEnumerator Shoot ()
	{
		while (true)
		{
			if (shooting == true)
			{
				sound.GetComponent<AudioSource>().Play();
				
				var bullet_obj_05 = Instantiate(bullet);
				bullet_obj_05.transform.position = transform.position;
				bullet_obj_05.transform.rotation = transform.rotation;

				flare.SetActive(true);
				yield return new WaitForSeconds(0.015f);
				flare.SetActive(false);

				yield return new WaitForSeconds(0f);
			}

			yield return new WaitForSeconds(0.1f);
		}
	}
}

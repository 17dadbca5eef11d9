/*
 * Fires the player's gun from a coroutine that checks the static shooting flag on each pass. For
 * the selected weapon number it spawns bullets at this transform, plays the shot sound, flashes
 * the muzzle flare and takes rounds from the shared Bullets_Controller count. When that count is
 * empty, it starts Reload. Start clears the flags, hides the flare and launches the loop.
 */
using UnityEngine;
using System.Collections;

public class Weapon : MonoBehaviour
{
	public GameObject bullet;
	public GameObject sound;
	public GameObject flare;

	//Control
	[System.NonSerialized]
	public static bool shooting;

	/// <summary>
	/// Guards Reload so that the repeated empty passes of the loop cannot start overlapping
	/// refills.
	/// </summary>
	public bool reloading;

	//Weapon
	[System.NonSerialized]
	public static int weapon = 3;

	public void Start()
	{
		shooting = false;
		reloading = false;

		flare.SetActive(false);
		StartCoroutine(Shoot());
	}

	public IEnumerator Shoot()
	{
		// Runs for the life of the component. The 0.1 s wait at the end of each pass stops the
		// loop from spinning within one frame while not shooting.
		while (true)
		{
			// In each branch below, the else pairs with the ammo test, not the weapon test, so
			// Reload starts only when that weapon is selected and no rounds remain.
			if (shooting == true)
			{
				//Mauser Rifle
				if (weapon == 1)
					if (Bullets_Controller.bullets>0)
				{
					sound.GetComponent<AudioSource>().Play();
					Bullets_Controller.bullets--;
					
					var bullet_obj_01 = Instantiate(bullet);
					bullet_obj_01.transform.position = transform.position;
					bullet_obj_01.transform.rotation = transform.rotation;

					flare.SetActive(true);
					yield return new WaitForSeconds(0.015f);
					flare.SetActive(false);

					// Together with the flare time and the trailing 0.1 s, this gives one round
					// about every 0.315 s.
					yield return new WaitForSeconds(0.2f);
				}else{
					StartCoroutine(Reload());
				}


				//M60
				if (weapon == 2)
					if (Bullets_Controller.bullets>0)
				{
					sound.GetComponent<AudioSource>().Play();
					Bullets_Controller.bullets--;
					
					var bullet_obj_02 = Instantiate(bullet);
					bullet_obj_02.transform.position = transform.position;
					bullet_obj_02.transform.rotation = transform.rotation;

					flare.SetActive(true);
					yield return new WaitForSeconds(0.015f);
					flare.SetActive(false);

					yield return new WaitForSeconds(0.1f);

					// Stopping first restarts the clip from the beginning for the second round
					// instead of letting the first play on. The round is fired only while ammo lasts.
					if (Bullets_Controller.bullets>0)
					{
						sound.GetComponent<AudioSource>().Stop();
						sound.GetComponent<AudioSource>().Play();
						Bullets_Controller.bullets--;
					
						var bullet_obj_022 = Instantiate(bullet);
						bullet_obj_022.transform.position = transform.position;
						bullet_obj_022.transform.rotation = transform.rotation;
					}

					// The cycle for both rounds is 0.015 + 0.1 + 0.6 + 0.1 = 0.815 s.
					yield return new WaitForSeconds(0.6f);
				}else{
					StartCoroutine(Reload());
				}

				//MP5
				if (weapon == 3)
					if (Bullets_Controller.bullets>0)
				{
					sound.GetComponent<AudioSource>().Play();
					Bullets_Controller.bullets--;
					
					var bullet_obj_03 = Instantiate(bullet);
					bullet_obj_03.transform.position = transform.position;
					bullet_obj_03.transform.rotation = transform.rotation;

					flare.SetActive(true);
					yield return new WaitForSeconds(0.015f);
					flare.SetActive(false);

					// The cycle is 0.015 + 0.01 + 0.1 = 0.125 s per round.
					yield return new WaitForSeconds(0.01f);
				}else{
					StartCoroutine(Reload());
				}

				//MINIUZI
				if (weapon == 4)
					if (Bullets_Controller.bullets>0)
				{
					Bullets_Controller.bullets--;
					
					var bullet_obj_04 = Instantiate(bullet);
					bullet_obj_04.transform.position = transform.position;
					bullet_obj_04.transform.rotation = transform.rotation;

					flare.SetActive(true);
					yield return new WaitForSeconds(0.015f);
					flare.SetActive(false);

					yield return new WaitForSeconds(0.1f);

					// Each later round of the burst checks the count again, so an empty magazine
					// cuts the burst short and the count never goes below zero.
					if (Bullets_Controller.bullets>0)
					{
						sound.GetComponent<AudioSource>().Stop();
						sound.GetComponent<AudioSource>().Play();
						Bullets_Controller.bullets--;
					
						var bullet_obj_042 = Instantiate(bullet);
						bullet_obj_042.transform.position = transform.position;
						bullet_obj_042.transform.rotation = transform.rotation;

						flare.SetActive(true);
						yield return new WaitForSeconds(0.015f);
						flare.SetActive(false);
					}

					yield return new WaitForSeconds(0.1f);

					if (Bullets_Controller.bullets>0)
					{
						sound.GetComponent<AudioSource>().Stop();
						sound.GetComponent<AudioSource>().Play();
						Bullets_Controller.bullets--;
					
						var bullet_obj_043 = Instantiate(bullet);
						bullet_obj_043.transform.position = transform.position;
						bullet_obj_043.transform.rotation = transform.rotation;

						flare.SetActive(true);
						yield return new WaitForSeconds(0.015f);
						flare.SetActive(false);
					}

					// A full three-round burst takes about 0.945 s, including the trailing 0.1 s
					// wait.
					yield return new WaitForSeconds(0.6f);
				}else{
					StartCoroutine(Reload());
				}

				//MINIGUN
				if (weapon == 5)
					if (Bullets_Controller.bullets>0)
				{
					sound.GetComponent<AudioSource>().Play();
					Bullets_Controller.bullets--;
					
					var bullet_obj_05 = Instantiate(bullet);
					bullet_obj_05.transform.position = transform.position;
					bullet_obj_05.transform.rotation = transform.rotation;

					flare.SetActive(true);
					yield return new WaitForSeconds(0.015f);
					flare.SetActive(false);

					// A zero wait still yields at least a frame, so the cycle is about 0.115 s
					// plus a frame.
					yield return new WaitForSeconds(0f);
				}else{
					StartCoroutine(Reload());
				}
			}

			yield return new WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// Zeroes the count at once so that no branch fires during the one-second refill, plays this
	/// object's own AudioSource, then sets the count to 60. A call made while reloading is true
	/// does nothing.
	/// </summary>
	public IEnumerator Reload ()
	{
		if (!reloading)
		{
			reloading = true;

			Bullets_Controller.bullets = 0;
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1);
			Bullets_Controller.bullets = 60;

			reloading = false;
		}
	}
}

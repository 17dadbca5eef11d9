/*
 * Picks one of the first three cameras at random when the object starts and leaves only that one
 * active. After three seconds it switches to the fourth camera for good.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Intro_Controller : MonoBehaviour
{
    public GameObject camera_01;
    public GameObject camera_02;
    public GameObject camera_03;
    public GameObject camera_04;
    public int camera_random = 1;

    public virtual IEnumerator Start()
    {
        // Integer Range excludes its upper bound, so the roll is 1, 2 or 3 and camera_04 is never
        // the random pick.
        camera_random = UnityEngine.Random.Range(1, 4);
        if (camera_random == 1)
        {
            camera_01.SetActive (true);
            camera_02.SetActive (false);
            camera_03.SetActive (false);
            camera_04.SetActive (false);
        }
        if (camera_random == 2)
        {
            camera_01.SetActive (false);
            camera_02.SetActive (true);
            camera_03.SetActive (false);
            camera_04.SetActive (false);
        }
        if (camera_random == 3)
        {
            camera_01.SetActive (false);
            camera_02.SetActive (false);
            camera_03.SetActive (true);
            camera_04.SetActive (false);
        }
        // Start runs as a coroutine, so this wait doesn't stall the frame. Every roll ends here,
        // with camera_04 alone active.
        yield return new WaitForSeconds(3f);
        camera_01.SetActive (false);
        camera_02.SetActive (false);
        camera_03.SetActive (false);
        camera_04.SetActive (true);
    }
}

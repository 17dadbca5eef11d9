/*
 * Polls the static CheckPoint_Start.race_ready flag from an endless coroutine and shows the track
 * object only while the flag is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Track_Manager : MonoBehaviour
{
    public GameObject track;

    public virtual void Start()
    {
        StartCoroutine(Check_Track());
    }

    public virtual IEnumerator Check_Track()
    {
        for (;;)
        {
			if (CheckPoint_Start.race_ready == true) {
				track.SetActive (true);
			} else {
				track.SetActive (false);
			}
            // A change to the flag shows up within about 0.2 seconds, not on the same frame.
            yield return new WaitForSeconds(0.2f);
        }
    }
}

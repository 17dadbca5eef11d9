/*
 * The first time the player stays in contact, sends Crash to the parent. The crashed flag stops
 * the message from repeating.
 */
using System;

[System.Serializable]
public class Vehicles_Collider : UnityEngine.MonoBehaviour {
	public bool crashed;
	public virtual void Start () {
		crashed = false;
	}
	public virtual void OnCollisionStay (UnityEngine.Collision other) {
		if (other.transform.tag== "Player" && !crashed) {
			print ("crashed with player");
			crashed = true;
			transform.parent.SendMessage ("Crash", UnityEngine.SendMessageOptions.DontRequireReceiver);
		}
	}
}

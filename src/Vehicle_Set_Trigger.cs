/*
 * When an object tagged challenger enters this trigger, sends it a Lane_01 to Lane_04 message
 * chosen by the lane field.
 */
using System;

[System.Serializable]
public class Vehicle_Set_Trigger : UnityEngine.MonoBehaviour {
	public int lane;
	public Vehicle_Set_Trigger () {
		lane = 1;
	}
	public virtual void OnTriggerEnter (UnityEngine.Collider other) {
		if (other.transform.tag == "challenger") {
			// A lane value outside 1 to 4 sends nothing. A receiver without a matching method is
			// not an error.
			if (lane == 1) {
				other.SendMessage ("Lane_01", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
			if (lane == 2) {
				other.SendMessage ("Lane_02", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
			if (lane == 3) {
				other.SendMessage ("Lane_03", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
			if (lane == 4) {
				other.SendMessage ("Lane_04", UnityEngine.SendMessageOptions.DontRequireReceiver);
				}
			}
		}
}

/*
 * Waits briefly, finds the object named Player, then spawns one randomly chosen vehicle prefab at
 * this object's x and z. The vehicle keeps the prefab's own height.
 */
using System;

[System.Serializable]
public class Vehicle_Creator_Single : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject player;
	public UnityEngine.GameObject[] @object;
	public int object_qty;
	public Vehicle_Creator_Single () {
		object_qty = 1;
	}
	public virtual System.Collections.IEnumerator Start () {
		yield return new UnityEngine.WaitForSeconds (0.01f);
		player = UnityEngine.GameObject.Find ("Player");
		Create ();
	}
	public virtual void Create () {
		// Integer Range excludes its maximum, so an object_qty of 3 picks index 0, 1 or 2.
		var vehicle = UnityEngine.Object.Instantiate<UnityEngine.GameObject> (@object[UnityEngine.Random.Range (0, object_qty)]);
		var position_x = vehicle.transform.position;
		position_x.x = transform.position.x;
		vehicle.transform.position = position_x;
		var position_z = vehicle.transform.position;
		position_z.z = transform.position.z;
		vehicle.transform.position = position_z;
		}
}

/*
 * Spawns one random vehicle prefab as a child, at this object's position and rotation. Once the
 * race is ready, destroys itself together with that child.
 */
using System;

[System.Serializable]
public class Vehicles : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject[] @object;
	public int object_qty;
	public Vehicles () {
		object_qty = 1;
	}
	public virtual void Start () {
		var vehicle = UnityEngine.Object.Instantiate<UnityEngine.GameObject> (@object[UnityEngine.Random.Range (0, object_qty)]);
		vehicle.transform.position = transform.position;
		vehicle.transform.rotation = transform.rotation;
		vehicle.transform.parent = transform;
	}
	public virtual void Update () {
		if (CheckPoint_Start.race_ready == true) {
			UnityEngine.Object.Destroy (gameObject);
		}
	}
}

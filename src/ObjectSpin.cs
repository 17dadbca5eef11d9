/*
 * Spins its object at the set degrees per second about each axis, starting from the identity local
 * rotation. For example, DegreesY 90 makes a quarter turn each second.
 */
using UnityEngine;

public class ObjectSpin : MonoBehaviour
{
	public float DegreesX;
	public float DegreesY;
	public float DegreesZ;

	public void Start ()
	{
		transform.localRotation = Quaternion.identity;
	}

	public void Update ()
	{
		transform.Rotate( DegreesX * Time.deltaTime, DegreesY * Time.deltaTime, DegreesZ * Time.deltaTime );
	}
}

/*
 * A component whose Start and Update are empty, so it does nothing.
 */
using System;

[System.Serializable]
public class Vehicles_Wheels : UnityEngine.MonoBehaviour {
	public virtual void Start () {}
	public virtual void Update () {}
}

using UnityEngine;

/// <summary>
/// Turns 8000 degrees per second about the local x axis, scaled by frame time.
/// </summary>
public class Challenger_Wheels : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () 
	{
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		//Wheels Rotate
		transform.Rotate (-8000*Time.deltaTime,0,0);
	}
}

using UnityEngine;

public class Destroy_After_Distance : MonoBehaviour {

	public float distance;
	float distance_to_destroy;
	public GameObject object_01;
	public GameObject object_02;

	public Destroy_After_Distance() 
	{
		// Default threshold of 200 units; Update checks the distance from the previous frame, so
		// removal lags one frame.
		distance_to_destroy = 200;
	}

	// Use this for initialization
	public virtual void Start () 
	{
		object_01 = gameObject;
		// Requires an object named Player in the scene.
		object_02 = GameObject.Find("Player");
	}	
	
	// Update is called once per frame
	public virtual void Update () 
	{
		//When The Distance Is Met, Destroy Game Object
			if (distance>distance_to_destroy) Destroy(gameObject);

		//Calculate The Distance Between player and challenger
		distance= Vector3.Distance (object_01.transform.position, object_02.transform.position);
	}
}

using UnityEngine;

public class Destroy_After_Surpass : MonoBehaviour {
	/// <summary>
	/// The object is removed once its z falls more than this many units behind the player; only z
	/// counts.
	/// </summary>
	public float distance; // How Far From Player should Object Destroy
	public GameObject player; //player Gameobject
	// Use this for initialization
	
	public virtual void Start ()
	{
	}
	// Update is called once per frame
	public virtual void Update () 
	{				
		//Makes Sure Player Never null
		if (player == null) player = GameObject.Find("Player");	
		
		//Destroy If Player Surpasses
	if (transform.position.z<player.transform.position.z-distance)	Destroy(gameObject);
	}
}

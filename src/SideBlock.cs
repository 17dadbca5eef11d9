using UnityEngine;

public class SideBlock : MonoBehaviour {

	public GameObject player;

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{		
		//Makes Sure Player Never null
		if (player == null) player = GameObject.Find("Player");	

		//Gets The Z Of player To Match
		float z = player.transform.position.z;
				
		//Transforms
		Vector3 tempVect = transform.position;
		// Only z follows the player, so the block keeps its x and y and slides alongside.
		tempVect.z = z;
		transform.position = tempVect;
	}
}

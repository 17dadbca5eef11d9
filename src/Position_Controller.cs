using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class Position_Controller : MonoBehaviour
{
	/// <summary>
	/// When left empty, these are found by the names "Player" and "Challenger" once started.
	/// </summary>
	public GameObject player;
	public GameObject challenger;

	public Sprite position_01;
	public Sprite position_02;

	public bool started;
	// Declare the counter we use in this script.
	// We need to make sure that if there is more than one script that uses the variable.
	// Then there isn't different values in each scripts.
	[System.NonSerialized]
	public static int position = 1;

	/// <summary>
	/// Update skips all work for the first two seconds, because started turns true only after the
	/// wait.
	/// </summary>
	IEnumerator Start ()
	{
		// Set started to false.
		started = false;
		// Wait 2 seconds.
		yield return new WaitForSeconds(2.0f);
		// Set started to true.
		started = true;
	}
	
	void Update()
	{
		// Equal z counts as first place. Position is static, so every instance shares one value,
		// and it keeps its last value while started is false.
		if(started == true)
		{
			// If player is null, then find player.
			if(player == null)
				player = GameObject.Find ("Player");
			// If challenger is null then find challenger.
			if(challenger == null)
				challenger = GameObject.Find ("Challenger");

			// When player z position is bigger or equal to the challengers z position.
			if(!(player.transform.position.z < challenger.transform.position.z))
				position = 1;
			

			// When player z position is less than challengers z position.
			if(!(player.transform.position.z >= challenger.transform.position.z))
				position = 2;

			// When position is 1
			if(position == 1)
			{
				// Makes the sprite in the imageicon component change to the 1 sprite.
				GetComponent<Image>().sprite = position_01;
			}

			// When position is 2
			if(position == 2)
			{
				// Makes the sprite in the iimageicon component change to the 2 sprite.
				GetComponent<Image>().sprite = position_02;
			}
		}
	}
}

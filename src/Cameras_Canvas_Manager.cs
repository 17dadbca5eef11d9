/*
 * Polls every 0.1 s to choose between the on-foot camera and HUD and the car camera and HUD. It
 * reads Controller.can_play, Door.driving and the CheckPoint_Start flags, and keeps its own
 * driving flag so that objects are switched only when Door.driving changes.
 */
using UnityEngine;
using System.Collections;

public class Cameras_Canvas_Manager : MonoBehaviour {

	public GameObject camera_human;
	public GameObject canvas_human;
	public GameObject camera_car;
	public GameObject canvas_car;
	/// <summary>
	/// Last view applied. It starts true, so if Door.driving is false at the first poll, the
	/// walking view is switched on.
	/// </summary>
	public bool driving;


	// Use this for initialization
	public virtual void Start () 
	{
		driving = true;
		StartCoroutine("Check");
	}


	public virtual IEnumerator Check () 
	{	
		for(;;)
		{
			yield return new WaitForSeconds(0.1f);

			if (Controller.can_play==true)
			{
				if (Door.driving==true && driving==false)
				{
					print("Changed To Driving");
					driving = true;
					camera_human.SetActive(false);
					canvas_human.SetActive(false);
					camera_car.SetActive(true);
					// Once the race is ready, the car canvas follows
					// CheckPoint_Start.show_canvas_car. Before that it is always shown.
					if (CheckPoint_Start.race_ready==true)
					{
						if (CheckPoint_Start.show_canvas_car==true) canvas_car.SetActive(true);
						if (CheckPoint_Start.show_canvas_car==false) canvas_car.SetActive(false);
					}
					if (CheckPoint_Start.race_ready==false) canvas_car.SetActive(true);
				}

				if (Door.driving==false && driving==true)
				{
					print("Changed To Walking");
					driving = false;
					camera_human.SetActive(true);
					canvas_human.SetActive(true);
					camera_car.SetActive(false);
					canvas_car.SetActive(false);
				}
			}
		else
			{
				// While play is not allowed, this runs on every poll and leaves driving unchanged.
				camera_human.SetActive(true);
				canvas_human.SetActive(false);
				camera_car.SetActive(false);
				canvas_car.SetActive(false);
			}

		}

	}
}

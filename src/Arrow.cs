using UnityEngine;

public class Arrow : MonoBehaviour {
	public GameObject target;
	public GameObject arrow_obj;

	// Use this for initialization
	public virtual void Start () 
	{
		target = GameObject.Find("Challenger");
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{	
		//Arrow Looks At Target
		transform.LookAt(target.transform);

		// arrow_obj is hidden once the race is ready, but rotation still runs every frame.
		if (CheckPoint_Start.race_ready==true) arrow_obj.SetActive(false);
	}
}

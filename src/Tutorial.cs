/*
 * Removes this object while the left mouse button is held above screen y 200.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

	public void Update () {
		
		if (Input.GetMouseButton (0)) {
			
			if (Input.mousePosition.y > 200) {
				
				Destroy (gameObject);
			}
		} 
	}
}

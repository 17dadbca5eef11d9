/*
 * Flies a projectile straight ahead, shows its trail after a short delay and destroys the object
 * about a second later.
 */
using System;

[System.Serializable]
public class Bullet : UnityEngine.MonoBehaviour {
	float speed;
	public UnityEngine.GameObject trail;
	public Bullet () {
		speed = 300f;
	}
	public virtual System.Collections.IEnumerator Start () {
		transform.name= "bullet";
		yield return new UnityEngine.WaitForSeconds (0.03f);
		trail.GetComponent<UnityEngine.Renderer>().enabled= true;
		transform.name= "bullet";
		yield return new UnityEngine.WaitForSeconds (1f);
		UnityEngine.Object.Destroy (gameObject);
	}
	public virtual void Update () {
		// Speed times frame time keeps travel at 300 units per second, whatever the frame rate.
		transform.Translate (0, 0, (speed * UnityEngine.Time.deltaTime));
	}
}

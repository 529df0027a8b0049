/*
 * Plays a sound when a Car-tagged collider enters, then hides this checkpoint 0.3 s later.
 */
using UnityEngine;

public class CheckPoints : MonoBehaviour {

	public AudioSource aud;

	void Start () {
		
	}
	void OnTriggerEnter(Collider cll){
		if (cll.gameObject.tag == "Car") {
			aud.Play ();
			Invoke ("gameobjectfalse",0.3f);
		}
	}
	void gameobjectfalse()
	{
		gameObject.SetActive (false);
	}
}

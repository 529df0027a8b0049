/*
 * Spins a pickup each frame; when a Car-tagged collider enters, it plays a sound and shows +250.
 */
using UnityEngine;
using UnityEngine.UI;

public class coin : MonoBehaviour {


	public AudioSource aud;
	public Text coinstxt;

	void Start () {
		aud = GetComponent<AudioSource> ();
	}
	void Update () {
		gameObject.transform.Rotate (0f, 8f, 0f);
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Car") {
			aud.Play ();
			coinstxt.text = "+250";
			// One second later the text is cleared and the coin deactivates.
			Invoke ("textdisable", 1f);
		}
	}
	void textdisable()
	{
		coinstxt.text = string.Empty;
		gameObject.SetActive (false);
	}

}

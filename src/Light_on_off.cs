/*
 * Alternates two light objects. Every frame, Update starts a coroutine that waits 0.8 seconds,
 * switches which light is shown and then flips the on flag.
 */
using UnityEngine;
using System.Collections;

public class Light_on_off : MonoBehaviour {
	public GameObject light1;
	public GameObject Light2;
	bool on;


	void Start ()
	{
	}

	void Update ()
	{
		Debug.Log ("status" + on);
		// A new coroutine starts on every frame, so several can be waiting at once, and each one
		// flips on when its own 0.8 s wait ends.
		if (!on)
		{
			StartCoroutine (light_on ());
		} else if (on)
		{
			StartCoroutine (light_off ());
		}
	}

	void light_on_off()
	{

	}

	IEnumerator light_off()
	{
		yield return new WaitForSeconds (0.8f);
		if (on)
		{
			light1.SetActive (false);
			Light2.SetActive (true);
		}
		on = false;
		Debug.Log ("false");
	}

	IEnumerator light_on()
	{
		yield return new WaitForSeconds (0.8f);
		if (!on)
		{
			Light2.SetActive (false);
			light1.SetActive (true);
		}
		on = true;
		Debug.Log ("true");
	}
}

/*
 * A Unity component whose Start, Update and three public control methods all have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrivingControlManager : MonoBehaviour {
	void Start ()
	{
	}

	void Update ()
	{
		
	}
		

	public void useAccelerometer () {
	}

	public void usesteer () {
	}

	public void usebtn () {
	}
}

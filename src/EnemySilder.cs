/*
 * A Unity component whose Start, Update and public scale_down bodies are all empty.
 */
using UnityEngine;

public class EnemySilder : MonoBehaviour {
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	public void scale_down()
	{
	}
	
}

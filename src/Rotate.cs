using UnityEngine;

/// <summary>
/// Spins its object about the Y axis at 50 degrees per second (5 times 10), whatever the frame
/// rate.
/// </summary>
public class Rotate : MonoBehaviour {
	
	void Start ()
	{

		
		
	}
	
	
	void Update ()
	{
		
		transform.Rotate (new Vector3 (0f, 5f, 0f) * Time.deltaTime*10f);
	}
}

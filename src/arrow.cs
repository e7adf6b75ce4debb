using UnityEngine;

public class arrow : MonoBehaviour {


	public GameObject[] destination_points;

	// Use this for initialization
	void Start () {
		Debug.Log (PlayerPrefs.GetInt ("Levelup"));
	}
	
	// Update is called once per frame
	void Update () {
		// Points at the destination for the current level; the array needs an entry for every
		// level index.
		transform.LookAt (destination_points[PlayerPrefs.GetInt("Levelup")].transform.position);
	}
}

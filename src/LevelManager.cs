/*
 * Forwards trigger entries from objects with the two destination tags to the assigned gameManger3,
 * which makes the changes for each level stage.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	int counter;

	public gameManger3 levelcomplete;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		// At the first destination, gameManger3 switches to the second stage, enables this level's
		// vehicle and destroys playerObject.
		if (other.gameObject.tag == "First_Destination") {
			levelcomplete.Points_active ();
			levelcomplete.de_activatePassenger ();
			Debug.Log (other.gameObject.name);

		}
		   
		// At the final destination, the second marker is removed and the level-complete sequence
		// starts.
		if (other.gameObject.tag == "Final_Destination") {
			Debug.Log (other.gameObject.name);
			levelcomplete.Destroy_Destination2 ();
            levelcomplete.Active_Dancing_Character ();
}

	}

}

/*
 * Runs one level of the game scene, with the saved Levelup index choosing the entry of every
 * per-level array. Start shows that level, its first destination and its info panels, places the
 * player and the worker, and sets the level timer. Update then counts the timer down and opens the
 * failure menu when it runs out. Trigger calls from LevelManager move through the stages, from
 * Points_active and de_activatePassenger to Destroy_Destination2 and Active_Dancing_Character, and
 * end in completion. enemy_ and Objective_Complete reach the same completion by counting kills.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gameManger3 : MonoBehaviour {
	/// <summary>
	/// Menus[0] is the pause menu, Menus[1] opens on a time-out or on the player's death, and
	/// Menus[2] opens when the level is complete.
	/// </summary>
	public GameObject[] Menus;
	/// <summary>
	/// This and the other per-level arrays are indexed by Levelup, so each needs an entry for every
	/// level that is played.
	/// </summary>
	public GameObject[] player_transform;

	public GameObject[] information_panel_1;
	public GameObject[] information_panel_2;

	public GameObject playerObject;
	public GameObject[] Levels;
	public GameObject Rcc_Car_Control;
	public GameObject Delay_Panel_Player_1;
	public GameObject Construction_worker;
	public GameObject[] Construction_worker_transform;
	public GameObject[] Destination_1;
	/// <summary>
	/// The second destination, enabled by Points_active and destroyed by Destroy_Destination2.
	/// </summary>
	public GameObject[] Destinaltion_2;
	public GameObject[] Dancing_Character;
	public GameObject[] Level_Vechiles;

	public GameObject Player1;
	public GameObject Player2;
	public GameObject Hud_Pause;

	/// <summary>
	/// Raised by enemy_, while level completion counts enemy_count instead.
	/// </summary>
	public int enemy_counter;



	/// <summary>
	/// Seconds left on the level clock; timeManagement sets it and Update lowers it each frame.
	/// </summary>
	float time;
	public Text LableText;

	public GameObject Player_2_Controls;

	/// <summary>
	/// The kills counted toward this level's target in Objective_Complete, reset to 0 when the
	/// target is reached.
	/// </summary>
	int enemy_count;


	//Sound
	public AudioClip Death_sound;

	/// <summary>
	/// Copies the spawn point's position one component at a time; rotation is left unchanged.
	/// </summary>
	public void player_changePosition ()
	{
		playerObject.transform.position = new Vector3 (player_transform [PlayerPrefs.GetInt ("Levelup")].transform.position.x, player_transform [PlayerPrefs.GetInt ("Levelup")].transform.position.y, player_transform [PlayerPrefs.GetInt ("Levelup")].transform.position.z);
	}

	/// <summary>
	/// Does the same as player_changePosition, for the construction worker's start point.
	/// </summary>
	public void Construction_player ()
	{
		Construction_worker.transform.position = new Vector3 (Construction_worker_transform [PlayerPrefs.GetInt ("Levelup")].transform.position.x, Construction_worker_transform [PlayerPrefs.GetInt ("Levelup")].transform.position.y, Construction_worker_transform [PlayerPrefs.GetInt ("Levelup")].transform.position.z);
	}

	/// <summary>
	/// Enables this level's vehicle, then destroys playerObject.
	/// </summary>
	public void de_activatePassenger()
	{
		Level_Vechiles [PlayerPrefs.GetInt("Levelup")].SetActive(true);
		Destroy (playerObject);
	}


	/// <summary>
	/// Shows the first info panel 3 s after Start, which shows the second panel at once.
	/// </summary>
	IEnumerator information_panel_1_Delay()
	{
		yield return new WaitForSeconds (3f);
		information_panel_1 [PlayerPrefs.GetInt("Levelup")].SetActive (true);
	}

    /// <summary>
    /// Destroys the worker and shows this level's dancing character; 2 s later progress is saved,
    /// and 3 s after that the completion menu opens.
    /// </summary>
    public void Active_Dancing_Character()
    {
        Destroy(Construction_worker);
        Dancing_Character[PlayerPrefs.GetInt("Levelup")].SetActive(true);
        StartCoroutine(Dely_For_LevelComplete());
    }

    IEnumerator Dely_For_LevelComplete()
    {
        // WaitForSeconds uses scaled time, so this wait stalls while timeScale is 0.
        yield return new WaitForSeconds(2f);
        Debug.Log("Level_Complete");
       
			// Progress is saved before the 3-second delay that leads to the completion menu.
			setLevelPreferances ();
            StartCoroutine(Level_Complete_Dely());
		
		
    }

	/// <summary>
	/// Plays the death sound from this object's AudioSource and counts one kill toward the level's
	/// target.
	/// </summary>
	public void enemy_()
	{
		Debug.LogError ("Dead call");
		GetComponent<AudioSource> ().PlayOneShot (Death_sound, 1);
		enemy_counter ++;
		Objective_Complete (1);
	}

	void Start ()
	{
		information_panel_2[PlayerPrefs.GetInt("Levelup")].SetActive (true);
		StartCoroutine (information_panel_1_Delay ());

        player_changePosition ();
		Construction_player ();
		// This sets time before the first Update counts it down; for a Levelup above 10, time
		// stays 0 and the first Update ends the game.
		timeManagement ();
		
		levelactive ();

		Debug.Log ("levelup" + PlayerPrefs.GetInt ("Levelup"));
	}

	/// <summary>
	/// Restores normal speed after the menus set timeScale to 0.
	/// </summary>
	public void startinggame()
	{
		Time.timeScale = 1;
	}

	/// <summary>
	/// Time limits per level in seconds; for example, Levelup 2 gets 190 s, which shows as 3:10.
	/// </summary>
	public void timeManagement()
	{
		if (PlayerPrefs.GetInt("Levelup") == 0)
		{
			time = 150;
		}
		if (PlayerPrefs.GetInt("Levelup") == 1)
		{
			time = 160;

		}
		if (PlayerPrefs.GetInt("Levelup") == 2)
		{
			time = 190;

		}
		if (PlayerPrefs.GetInt("Levelup") == 3)
		{
			time = 150;
		}
		if (PlayerPrefs.GetInt("Levelup") == 4)
		{
			time = 190;

		}
		if (PlayerPrefs.GetInt("Levelup") == 5)
		{
			time = 150;

		}
		if (PlayerPrefs.GetInt("Levelup") == 6)
		{
			time = 140;

		}
		if (PlayerPrefs.GetInt("Levelup") == 7)
		{
			time = 160;
		}
		if (PlayerPrefs.GetInt("Levelup") == 8)
		{
			time = 160;
		}
		if (PlayerPrefs.GetInt("Levelup") == 9)
		{
			
			time = 180;
		}
		if (PlayerPrefs.GetInt("Levelup") == 10)
		{
			
			time = 180;
		}
	}

	void Update ()
	{



		// This uses the scaled frame time, so the clock stops while timeScale is 0.
		time -=  Time.deltaTime;

	
		// For 125.6 s this shows "2:05 : 60".
		LableText.text = string.Format ("{0:0}:{1:00} : {2:00}", Mathf.Floor (time/60), Mathf.Floor (time%60), (time*100)%100);

		game_end ();
	}

	/// <summary>
	/// Opens the same menu as a time-out but leaves timeScale unchanged.
	/// </summary>
	public void game_end_onplayerDead()
	{
		load_Menu (1);
		ConsoliAds.Instance.ShowInterstitial (2);
	}

	void game_end()
	{
		// Only a negative time ends the level; a value of exactly 0 does not.
		if (time<0)
		{
			load_Menu (1);
			ConsoliAds.Instance.ShowInterstitial (3);
            Time.timeScale = 0f;
		}
	}

	/// <summary>
	/// menu_index must lie within Menus, or the array access throws.
	/// </summary>
	public void load_Menu(int menu_index)
	{
		Menus [menu_index].SetActive (true);
	}
	
	public void unload_Menu(int menu_index)
	{
		Menus [menu_index].SetActive (false);
	}

	/// <summary>
	/// Shows an ad, opens Menus[0] and freezes time; Resume in Btn_control reverses both the menu
	/// and the time scale.
	/// </summary>
	public void Btn_Pause()
	{
		ConsoliAds.Instance.ShowInterstitial (2);
		load_Menu (0);
		Time.timeScale = 0;
	}

	/// <summary>
	/// Handles UI buttons by name, matched case-sensitively; a name that matches no branch does
	/// nothing.
	/// </summary>
	public void Btn_control(string Btn_Name)
	{
		if (Btn_Name == "Main")
		{
			// timeScale is reset before each scene load because its value carries over into the
			// next scene.
			Time.timeScale = 1;
			SceneManager.LoadScene (0);
		} else if (Btn_Name == "Resume")
		{
			Time.timeScale = 1;
			unload_Menu (0);
		} else if (Btn_Name == "Retry")
		{
			Time.timeScale = 1;
			SceneManager.LoadScene (1);
		} else if (Btn_Name == "Next")
		{
			// Next advances the index; after the last level it stays on the last level.
			PlayerPrefs.SetInt ("Levelup", Mathf.Min (PlayerPrefs.GetInt ("Levelup") +1, Levels.Length - 1));
			Time.timeScale = 1;
			// Next loads scene 2, while Retry reloads scene 1.
			SceneManager.LoadScene (2);
		} else if (Btn_Name == "Rate")
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cashvan.game");
		} else if (Btn_Name == "More")
		{
			Application.OpenURL ("");
		} else if (Btn_Name == "ok")
		{
			// ok closes this level's two info panels and hands control to Player1, with the car
			// controls and the pause button shown.
			information_panel_1[PlayerPrefs.GetInt("Levelup")].SetActive (false);
			information_panel_2[PlayerPrefs.GetInt("Levelup")].SetActive (false);
			Rcc_Car_Control.SetActive (true);
			Hud_Pause.SetActive (true);
            Player1.SetActive(true);
		}
		else if (Btn_Name == "ok1")
		{
			// ok1 only hides the panel that Points_active opened.
			Delay_Panel_Player_1.SetActive (false);
		}
		

	}

	/// <summary>
	/// Shows this level's layout and its first destination marker.
	/// </summary>
	void levelactive()
	{
		Levels [PlayerPrefs.GetInt("Levelup")].SetActive (true);
		Destination_1 [PlayerPrefs.GetInt("Levelup")].SetActive (true);
	}

	/// <summary>
	/// Shows the construction worker 2 s after Points_active; the wait uses scaled time, so a pause
	/// delays it.
	/// </summary>
	IEnumerator Construction_worker_Dely()
	{
		yield return new WaitForSeconds (2f);
		Construction_worker.SetActive (true);
	}

	/// <summary>
	/// Moves from the first stage to the second: shows the second destination, swaps Player1 for
	/// Player2 and its controls, opens the delay panel, starts the worker's delay and destroys the
	/// first destination.
	/// </summary>
	public void Points_active ()
	{


        Destinaltion_2 [PlayerPrefs.GetInt ("Levelup")].SetActive (true);
		Player1.SetActive (false);
		Rcc_Car_Control.SetActive (false);
		Player_2_Controls.SetActive (true);
		Delay_Panel_Player_1.SetActive (true);
		Player2.SetActive (true);
		StartCoroutine(Construction_worker_Dely ());


		// Destroy takes effect at the end of the frame, so the lines above have already run.
		Destroy (Destination_1 [PlayerPrefs.GetInt ("Levelup")]);
	}

	public void Destroy_Destination2()
	{
		Destroy (Destinaltion_2 [PlayerPrefs.GetInt ("Levelup")]);
	}

	/// <summary>
	/// Raises Level only when it is exactly 2 above Levelup. For example, Level 2 and Levelup 0
	/// make Level 3, and Levelcom then enables button 2; replaying Levelup 0 gives a gap of 3 and
	/// changes nothing.
	/// </summary>
	void setLevelPreferances()
    {
		if (PlayerPrefs.GetInt ("Levelup") < PlayerPrefs.GetInt ("Level")) {
           
			if (PlayerPrefs.GetInt ("Level") - PlayerPrefs.GetInt ("Levelup") == 2)
			{
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level")+1);
			}

        }
    }

    /// <summary>
    /// After 3 s this shows an ad, opens Menus[2] and freezes time.
    /// </summary>
    IEnumerator Level_Complete_Dely()
    {
         
            yield return new WaitForSeconds(3f);
           ConsoliAds.Instance.ShowInterstitial(3);
            load_Menu(2);
            Time.timeScale = 0;
       
    }

	/// <summary>
	/// Adds the kills and, when the running count equals this level's target, resets the count,
	/// starts completion and saves progress.
	/// </summary>
	public void Objective_Complete(int kills)
	{
		enemy_count = enemy_count + kills;

		if (PlayerPrefs.GetInt ("Levelup") == 0)
		{ 	
			
			// Targets by Levelup are 1 for levels 0, 1, 4, 5, 6 and 9, 2 for levels 2, 3 and 8,
			// and 3 for level 7; level 10 has no target.
			if (enemy_count == 1)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances ();
			}
		}
		if (PlayerPrefs.GetInt ("Levelup") == 1)
		{ 	
			
			if (enemy_count == 1)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances ();
			}
		}
		if (PlayerPrefs.GetInt ("Levelup") == 2)
		{ 	
			
			if (enemy_count == 2)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances ();
			}
		}
		if (PlayerPrefs.GetInt ("Levelup") == 3)
		{ 	
			
			if (enemy_count == 2)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances ();
			}
		}
		if (PlayerPrefs.GetInt ("Levelup") == 4)
		{ 	
			
			if (enemy_count == 1)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances ();
			}
		}
		if (PlayerPrefs.GetInt ("Levelup") == 5)
		{ 	
			
			if (enemy_count == 1)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances ();
			}
		}
		if (PlayerPrefs.GetInt ("Levelup") == 6)
		{ 	
			
			if (enemy_count == 1)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances () ;
			}
		}
		if (PlayerPrefs.GetInt ("Levelup") == 7)
		{ 	
			
			if (enemy_count == 3)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances ();
			}
		}
		if (PlayerPrefs.GetInt ("Levelup") == 8)
		{ 	
			
			if (enemy_count == 2)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances ();
			}
		}
		
		if (PlayerPrefs.GetInt ("Levelup") == 9)
		{ 	
			
			if (enemy_count == 1)
			{
				enemy_count = 0;
				StartCoroutine (Level_Complete_Dely ());
				setLevelPreferances ();
			}
		}
		
		// No branch for level 10 completes the level, so kills there only add to enemy_count.
		if (PlayerPrefs.GetInt ("Levelup") == 10)
		{ 	

		}

	}

}

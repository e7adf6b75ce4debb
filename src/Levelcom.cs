/*
 * Drives the level-select screen. Each button reads its number from its GameObject name and is
 * enabled only below the saved Level value. BtnControl stores the chosen index in Levelup, and the
 * two page methods toggle a second panel of levels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Levelcom : MonoBehaviour {
	public int num;
	public GameObject loadingPanel;
	public GameObject more_Level_20;
	public GameObject next_btn;
	public GameObject Pre_Btn;


	Button myButton;
	void Awake()
	{
		if (gameObject.GetComponent<Button> ()) {
			myButton = GetComponent<Button> ();					
			// The button's name must be an integer string, or int.Parse throws.
			num = int.Parse (myButton.name);
		}
	}
	void Start ()
	{
		if (myButton) {
			// Main_menu seeds Level as 2, so at first only buttons 0 and 1 are interactable.
			if (num < PlayerPrefs.GetInt ("Level")) {
				myButton.interactable = true;
			} else {
				myButton.interactable = false;
			}
		}
	}



	void Update () {
	
	}
	public void BtnControl(int level)
	{
		loadingPanel.SetActive (true);
		ConsoliAds.Instance.ShowInterstitial (1);
		// Levelup is the index that gameManger3 and arrow later use to pick this level's objects.
		PlayerPrefs.SetInt ("Levelup", level);
	
	}
	public void backtomain()
	{
		SceneManager.LoadScene (0);
	
	}

	public void Btn_Next()
	{
		more_Level_20.SetActive (true);
		next_btn.SetActive (false);
		Pre_Btn.SetActive (true);
	}
	public void Prvious_button()
	{
		more_Level_20.SetActive (false);
		next_btn.SetActive (true);
		Pre_Btn.SetActive (false);
	}

}

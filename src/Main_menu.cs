/*
 * The main menu: on start it shows ads and seeds the saved level progress, and it routes named
 * button presses to scene loads, store pages or quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main_menu : MonoBehaviour {
	

	void Start ()
	{
		ConsoliAds.Instance.ShowInterstitial (0);
		ConsoliAds.Instance.ShowBanner (0);
		// A Level key that was never set reads as 0; seeding it with 2 lets Levelcom enable level
		// buttons 0 and 1.
		if (PlayerPrefs.GetInt ("Level") == 0)
		{
			PlayerPrefs.SetInt ("Level", 2);
		}
	}

void Update ()
{
	
}

/// <summary>
/// Button names are matched case-sensitively; the yes and no branches do nothing.
/// </summary>
public void Btn_Controll(string Btn_Name)
{
	if (Btn_Name == "Play")
	{
		SceneManager.LoadScene (1);
	} else if (Btn_Name == "More")
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	} else if (Btn_Name == "Review")
	{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cashvan.game");

	} else if (Btn_Name == "exit")
	{
		Application.Quit ();
	} else if (Btn_Name == "yes")
	{
			
	}else if (Btn_Name == "no")
	{
			
	}
}
}

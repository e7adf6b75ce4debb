/*
 * Runs the game through the console host as a player would: Program.Start for a fresh run,
 * Program.Do for clicks, waits and trigger entries, and Engine.Frame directly where a step needs
 * exact frames. Console output and errors are captured, so opened addresses and logged lines can
 * be searched afterwards. Each check reads the shared static state: Engine.scene, PlayerPrefs,
 * Time.timeScale, which objects are active, and Text and Slider values. Play is the common path
 * into a level: seed a saved Level, open level selection, choose a level and run frames until the
 * loading bar is full.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in for Unity keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	const string storeUrl = "https://play.google.com/store/apps/details?id=com.example.cashvan.game";
	// The opened addresses and the scripts' log.
	StringWriter output = new StringWriter ();

	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets a fresh writer; the redirect is
	/// process-wide, one more reason the tests run one at a time.
	/// </summary>
	public GameTests ()
	{
		Console.SetOut (output);
		Console.SetError (output);
	}

	/// <summary>
	/// Gives null for a destroyed object, since Destroy removes it from Engine.objects; Shown on
	/// such a name would throw.
	/// </summary>
	static GameObject Find (string name)
	{
		return Engine.objects.Find (gameObject => gameObject.name == name);
	}

	static bool Shown (string name)
	{
		return Find (name).activeSelf;
	}

	// A saved Level, then a level chosen and loaded; its first frame takes no time, so the timer shows its limit.
	static void Play (int saved, int level)
	{
		Program.Start ();
		PlayerPrefs.SetInt ("Level", saved);
		Program.Do ("Btn_Controll Play");
		Program.Do ("BtnControl " + level);
		Slider bar = Find ("LoadingPanel").GetComponent<Slider> ();
		// No cap: this loops for as long as the bar stays below 1.
		while (bar.value < 1)
			Engine.Frame (1f / 30f);
		Engine.Frame (0f);
	}

	static string Label ()
	{
		return Find ("LableText").GetComponent<Text> ().text;
	}

	[Fact]
	public void MainMenuSeedsLevelOnceOpensTheStoreAndQuits ()
	{
		Program.Start ();
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		Program.Do ("Btn_Controll Play");
		Assert.Equal (1, Engine.scene);
		PlayerPrefs.SetInt ("Level", 5);
		Program.Do ("backtomain");
		Assert.Equal (0, Engine.scene);
		Assert.Equal (5, PlayerPrefs.GetInt ("Level"));
		Program.Do ("Btn_Controll Review");
		Program.Do ("Btn_Controll More");
		Assert.Contains (storeUrl, output.ToString ());
		Assert.Contains ("https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString ());
		Program.Do ("Btn_Controll exit");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void LevelSelectionLocksLevelsSwapsPagesAndChoosesALevel ()
	{
		Program.Start ();
		Program.Do ("Btn_Controll Play");
		for (int i = 0; i <= 10; i++)
			Assert.Equal (i < 2, Find (i.ToString ()).GetComponent<Button> ().interactable);
		Program.Do ("Btn_Next");
		Assert.True (Shown ("more_Level_20") && !Shown ("next_btn") && Shown ("Pre_Btn"));
		Program.Do ("Prvious_button");
		Assert.True (!Shown ("more_Level_20") && Shown ("next_btn") && !Shown ("Pre_Btn"));
		Program.Do ("BtnControl 3");
		Assert.True (Shown ("LoadingPanel"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Levelup"));
	}

	[Fact]
	public void LoadingFillsTheBarAndLoadsTheLevelAfterItsDelays ()
	{
		Program.Start ();
		Program.Do ("Btn_Controll Play");
		Program.Do ("BtnControl 0");
		Slider bar = Find ("LoadingPanel").GetComponent<Slider> ();
		// 87 frames leave scene 1 loaded; 6 more finish the bar and the load, so the level arrives
		// between 2.9 and 3.1 seconds after the click.
		Program.Do ("wait 2.9");
		Assert.Equal (1, Engine.scene);
		Program.Do ("wait 0.2");
		Assert.Equal (1f, bar.value);
		Assert.Equal (2, Engine.scene);
	}

	[Fact]
	public void LevelStartsAtItsPointsAndTimeLimitAndOkHandsOverTheCar ()
	{
		Play (3, 2);
		Assert.True (Shown ("Level_2") && Shown ("Destination_1_2") && Shown ("information_panel_2_2"));
		Assert.Equal (Find ("player_transform_2").transform.position, Find ("Van").transform.position);
		Assert.Equal (Find ("Construction_worker_transform_2").transform.position, Find ("Construction_worker").transform.position);
		Assert.Equal ("3:10 : 00", Label ());
		Program.Do ("wait 3.1");
		Assert.True (Shown ("information_panel_1_2"));
		Program.Do ("Btn_control ok");
		Assert.True (!Shown ("information_panel_1_2") && !Shown ("information_panel_2_2"));
		Assert.True (Shown ("Rcc_Car_Control") && Shown ("Hud_Pause") && Shown ("Player1"));
	}

	[Fact]
	public void TimerCountsDownInScaledTimeAndEndsTheGameAtZero ()
	{
		Play (3, 2);
		Program.Do ("wait 0.4");
		Assert.Equal ("3:09 : 60", Label ());
		// While paused, deltaTime is 0, so the thirty frames of the wait below leave the label as
		// it was.
		Program.Do ("Btn_Pause");
		Program.Do ("wait 1");
		Assert.Equal ("3:09 : 60", Label ());
		Program.Do ("Btn_control Resume");
		// With 0.4 seconds already run, the game is not over at 189.9 seconds of unpaused time and
		// is over at 190.1.
		Program.Do ("wait 189.5");
		Assert.False (Shown ("GameOver_Menu"));
		Program.Do ("wait 0.2");
		Assert.True (Shown ("GameOver_Menu"));
		Assert.Equal (0f, Time.timeScale);
	}

	// Level rises only when the level played is the newest, Level − Levelup = 2.
	[Theory]
	[InlineData (2, 3)]
	[InlineData (3, 3)]
	public void DeliveryHandsOverAtTheFirstDestinationAndCompletesTheLevelAtTheFinal (int saved, int raised)
	{
		// Level 0 leaves Levelup at 0, so saved 2 gives Level − Levelup = 2 and Level becomes 3,
		// while saved 3 stays 3.
		Play (saved, 0);
		Program.Do ("enter First_Destination");
		Assert.True (Shown ("Destinaltion_2_0") && Shown ("Player2") && Shown ("Player_2_Controls") && Shown ("Delay_Panel_Player_1") && Shown ("Level_Vechile_0"));
		Assert.True (!Shown ("Player1") && !Shown ("Rcc_Car_Control") && !Shown ("Construction_worker"));
		Assert.Null (Find ("Destination_1_0"));
		Assert.Null (Find ("Van"));
		Program.Do ("Btn_control ok1");
		Assert.False (Shown ("Delay_Panel_Player_1"));
		Program.Do ("wait 2");
		Assert.True (Shown ("Construction_worker"));
		Program.Do ("enter Final_Destination");
		Assert.Null (Find ("Construction_worker"));
		Assert.Null (Find ("Destinaltion_2_0"));
		Assert.True (Shown ("Dancing_Character_0"));
		// The Level change is expected between 1.9 and 2.1 seconds after the final entry, and the
		// menu between 4.8 and 5.2.
		Program.Do ("wait 1.9");
		Assert.Equal (saved, PlayerPrefs.GetInt ("Level"));
		Program.Do ("wait 0.2");
		Assert.Equal (raised, PlayerPrefs.GetInt ("Level"));
		Program.Do ("wait 2.7");
		Assert.False (Shown ("LevelComplete_Menu"));
		Program.Do ("wait 0.4");
		Assert.True (Shown ("LevelComplete_Menu"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Theory]
	[InlineData (2, 2)]
	[InlineData (7, 3)]
	public void KillObjectiveCompletesTheLevelAtItsKillCount (int level, int kills)
	{
		// Saving level + 2 makes the chosen level the newest, so the last kill raises Level to
		// level + 3; one kill short, 3.2 seconds bring no menu.
		Play (level + 2, level);
		for (int i = 1; i < kills; i++)
			Program.Do ("enemy_");
		Program.Do ("wait 3.2");
		Assert.False (Shown ("LevelComplete_Menu"));
		Program.Do ("enemy_");
		Assert.Equal (level + 3, PlayerPrefs.GetInt ("Level"));
		Program.Do ("wait 3.2");
		Assert.True (Shown ("LevelComplete_Menu"));
	}

	[Fact]
	public void PauseMenuPausesResumesAndLeavesTheLevel ()
	{
		Play (2, 0);
		Program.Do ("Btn_Pause");
		Assert.True (Shown ("Pause_Menu"));
		Assert.Equal (0f, Time.timeScale);
		Program.Do ("Btn_control Resume");
		Assert.False (Shown ("Pause_Menu"));
		Assert.Equal (1f, Time.timeScale);
		Program.Do ("Btn_control Rate");
		Assert.Contains (storeUrl, output.ToString ());
		Program.Do ("Btn_control Next");
		Assert.Equal (1, PlayerPrefs.GetInt ("Levelup"));
		Assert.True (Shown ("Level_1"));
		// From level 10, the last, Next stays on Level_10 rather than moving past the row's end.
		Play (12, 10);
		Program.Do ("Btn_control Next");
		Assert.True (Shown ("Level_10"));
		Program.Do ("Btn_control Retry");
		Assert.Equal (1, Engine.scene);
		Play (2, 0);
		Program.Do ("Btn_control Main");
		Assert.Equal (0, Engine.scene);
	}

	[Fact]
	public void PlayerDeathShowsTheGameOverMenu ()
	{
		Play (2, 0);
		Program.Do ("game_end_onplayerDead");
		Assert.True (Shown ("GameOver_Menu"));
	}

	[Fact]
	public void ArrowFacesTheLevelsDestination ()
	{
		Play (3, 2);
		// The van starts at (2000, 0, 0) and Destination_1_2 is at (2200, 0, 200), so its yaw is
		// atan2(200, 200) = 45 degrees, checked to three decimals.
		Assert.Equal (45f, Find ("Van").transform.eulerAngles.y, 3);
	}

	[Fact]
	public void ShowcaseTurnsFiftyDegreesASecond ()
	{
		Program.Start ();
		Transform showcase = Find ("Showcase").transform;
		float start = showcase.eulerAngles.y;
		// Thirty frames of 1/30 second make one second; the 50-degree turn is checked to one
		// decimal place.
		Program.Do ("wait 1");
		Assert.Equal (start + 50f, showcase.eulerAngles.y, 1);
	}

	[Fact]
	public void LightsSwapEveryEightTenthsOfASecond ()
	{
		Play (2, 0);
		Program.Do ("wait 2");
		Assert.True (!Shown ("light1") && Shown ("Light2"));
		Program.Do ("wait 0.8");
		Assert.True (Shown ("light1") && !Shown ("Light2"));
	}

	[Fact]
	public void HintIsTypedALetterATenthOfASecondWithOneTypeSound ()
	{
		Play (2, 0);
		Program.Do ("wait 0.45");
		Assert.Equal ("Find ", Find ("TextTyper").GetComponent<Text> ().text);
		// Counts matches in everything written since the constructor, so a second type sound
		// anywhere in the run would fail this.
		Assert.Single (Regex.Matches (output.ToString (), "PlayOneShot typeSound1"));
	}
}

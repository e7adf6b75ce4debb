// The start: a console host that does Unity's part. It builds each scene of the build list from GameObjects that
// hold the game's scripts, wired as the scene files wire them, runs frames, and turns typed lines into button
// clicks, waits and trigger entries.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds no state of its own: every method reads or changes the static Engine, PlayerPrefs and
/// Time, so Start must run before Do, and a second Start begins the run again.
/// </summary>
public static class Program
{
	/// <summary>
	/// One frame's length in seconds; "wait" turns seconds into a count of these, so "wait 2.9"
	/// runs 87 frames.
	/// </summary>
	const float frame = 1f / 30f;
	// Levels 0 to 10, as gameManger3.timeManagement has.
	const int levels = 11;

	/// <summary>
	/// Stops when input ends or once Application.Quit has set Engine.quit; the quitting command's
	/// status is still printed, and the check then ends the loop before another line is read.
	/// </summary>
	static void Main ()
	{
		Start ();
		Console.WriteLine (Status ());
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Console.WriteLine (Do (line));
	}

	// A first run: nothing saved, the main menu loaded and started.
	public static void Start ()
	{
		// PlayerPrefs live in a static dictionary, so without this a Level or Levelup saved by an
		// earlier Start in the same process would carry over.
		PlayerPrefs.DeleteAll ();
		// A pause or game over can leave timeScale at 0, and Frame multiplies by it, so without
		// this reset deltaTime would stay 0 and no timer or coroutine would advance.
		Time.timeScale = 1;
		Engine.quit = false;
		// Order is the build index: Build takes the same indices, and LoadLevelAsync finds a name
		// with Array.IndexOf, so a name missing here gives -1 and no scene loads.
		Engine.scenes = new string[] { "MainMenu", "LevelSelection", "CharacterSelection" };
		Engine.build = Build;
		// LoadScene only marks scene 0 as pending; the Frame below clears the objects, builds the
		// menu and runs its Awake, Start and Update once.
		SceneManager.LoadScene (0);
		Engine.Frame (frame);
	}

	// "<method> [argument]" clicks a button, "wait <seconds>" runs frames, "enter <tag>" enters a trigger.
	public static string Do (string line)
	{
		// At most two words, so everything after the first space is one argument: "enter
		// First_Destination" gives "enter" and "First_Destination", and a blank line only reports
		// the status.
		string[] words = line.Trim ().Split (new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return Status ();
		string argument = words.Length > 1 ? words [1] : null;
		string error = null;
		float seconds;
		if (words [0] == "wait") {
			// Invariant culture makes "2.9" read the same under any locale; a missing argument
			// fails to parse and returns the message instead of running frames.
			if (!float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				return "not a number of seconds: " + argument;
			for (int i = (int)Math.Round (seconds / frame); i > 0; i--)
				Engine.Frame (frame);
		} else if (words [0] == "enter") {
			error = Enter (argument);
		} else {
			error = Click (words [0], argument);
		}
		return error ?? Status ();
	}

	static string Click (string method, string argument)
	{
		// Only the first match is clicked, in Engine.objects order and then component order, so
		// when two active behaviours declare the same method the one built earlier wins.
		List<KeyValuePair<MonoBehaviour, MethodInfo>> having = Having (method, BindingFlags.Public);
		if (having.Count == 0)
			return "no active behaviour has a method " + method;
		ParameterInfo[] parameters = having [0].Value.GetParameters ();
		object[] arguments = new object[parameters.Length];
		try {
			// A method with no parameter gets none; one parameter gets the argument converted to
			// its type, so "3" becomes 3 for an int. A missing argument for a value type makes
			// ChangeType throw, and the message below is returned.
			if (parameters.Length == 1)
				arguments [0] = Convert.ChangeType (argument, parameters [0].ParameterType, CultureInfo.InvariantCulture);
		} catch (Exception) {
			return method + " takes a " + parameters [0].ParameterType.Name + ", not " + argument;
		}
		having [0].Value.Invoke (having [0].Key, arguments);
		// One frame after the call lets a requested scene load happen, and lets behaviours the
		// click showed get Awake and Start, before the status is read.
		Engine.Frame (frame);
		return null;
	}

	static string Enter (string tag)
	{
		// The first active object with that tag; Row's tagged objects start hidden, so they can be
		// entered only once the game has shown them.
		GameObject entered = Engine.objects.Find (gameObject => gameObject.activeSelf && gameObject.tag == tag);
		if (entered == null)
			return "no active object is tagged " + tag;
		// Every active OnTriggerEnter gets the entered object's Collider; Row adds one with each
		// tag, and an object tagged any other way would pass null.
		foreach (KeyValuePair<MonoBehaviour, MethodInfo> having in Having ("OnTriggerEnter", BindingFlags.NonPublic | BindingFlags.Public))
			if (having.Key.gameObject.activeSelf)
				having.Value.Invoke (having.Key, new object[] { entered.GetComponent<Collider> () });
		Engine.Frame (frame);
		return null;
	}

	static List<KeyValuePair<MonoBehaviour, MethodInfo>> Having (string method, BindingFlags flags)
	{
		List<KeyValuePair<MonoBehaviour, MethodInfo>> having = new List<KeyValuePair<MonoBehaviour, MethodInfo>> ();
		foreach (GameObject gameObject in Engine.objects)
			if (gameObject.activeSelf)
				foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour> ()) {
					// DeclaredOnly keeps inherited members such as StartCoroutine or GetComponent
					// from counting as buttons.
					MethodInfo info = behaviour.GetType ().GetMethod (method, flags | BindingFlags.Instance | BindingFlags.DeclaredOnly);
					if (info != null)
						having.Add (new KeyValuePair<MonoBehaviour, MethodInfo> (behaviour, info));
				}
		return having;
	}

	static string Status ()
	{
		StringBuilder status = new StringBuilder ();
		status.AppendFormat (CultureInfo.InvariantCulture, "scene {0} {1}  Level {2}  Levelup {3}  timeScale {4}", Engine.scene, Engine.scenes [Engine.scene], PlayerPrefs.GetInt ("Level"), PlayerPrefs.GetInt ("Levelup"), Time.timeScale);
		foreach (GameObject gameObject in Engine.objects) {
			if (!gameObject.activeSelf)
				continue;
			status.Append ("\n  " + gameObject.name);
			Text text = gameObject.GetComponent<Text> ();
			Slider slider = gameObject.GetComponent<Slider> ();
			Button button = gameObject.GetComponent<Button> ();
			Vector3 rotation = gameObject.transform.eulerAngles;
			if (text)
				status.Append (" \"" + text.text + "\"");
			if (slider)
				status.Append (" value " + slider.value.ToString (CultureInfo.InvariantCulture));
			if (button)
				status.Append (" interactable " + button.interactable);
			if (rotation.x != 0 || rotation.y != 0 || rotation.z != 0)
				status.Append (" rotation " + rotation);
		}
		return status.ToString ();
	}

	static void Build (int scene)
	{
		if (scene == 0) {
			new GameObject ("Main_menu").AddComponent<Main_menu> ();
			new GameObject ("Showcase").AddComponent<Rotate> ();
		} else if (scene == 1) {
			BuildLevelSelection ();
		} else {
			BuildLevel ();
		}
	}

	static void BuildLevelSelection ()
	{
		GameObject panel = new GameObject ("LevelPanel");
		GameObject loadingPanel = Hidden ("LoadingPanel");
		// The loading panel is hidden, so LoadingScreen2 gets Awake, Start and Update only from
		// the first frame after something shows it.
		loadingPanel.AddComponent<LoadingScreen2> ().missionLoadingProgressBar = loadingPanel.AddComponent<Slider> ();
		GameObject more_Level_20 = Hidden ("more_Level_20");
		GameObject next_btn = new GameObject ("next_btn");
		GameObject Pre_Btn = Hidden ("Pre_Btn");
		// Index -1 puts a Levelcom on the panel itself, with no Button; 0 to 10 make one button
		// object named by its number. All twelve Levelcoms share the same four panel objects.
		for (int i = -1; i < levels; i++) {
			GameObject holder = i < 0 ? panel : new GameObject (i.ToString ());
			if (i >= 0)
				holder.AddComponent<Button> ();
			Levelcom levelcom = holder.AddComponent<Levelcom> ();
			levelcom.loadingPanel = loadingPanel;
			levelcom.more_Level_20 = more_Level_20;
			levelcom.next_btn = next_btn;
			levelcom.Pre_Btn = Pre_Btn;
		}
	}

	static void BuildLevel ()
	{
		GameObject manager = new GameObject ("gameManger3");
		manager.AddComponent<AudioSource> ();
		gameManger3 game = manager.AddComponent<gameManger3> ();
		game.Death_sound = new AudioClip { name = "Death_sound" };
		game.Menus = new GameObject[] { Hidden ("Pause_Menu"), Hidden ("GameOver_Menu"), Hidden ("LevelComplete_Menu") };
		game.player_transform = Row ("player_transform", 0f, null);
		game.Construction_worker_transform = Row ("Construction_worker_transform", 20f, null);
		game.information_panel_1 = Row ("information_panel_1", 0f, null);
		game.information_panel_2 = Row ("information_panel_2", 0f, null);
		game.Levels = Row ("Level", 0f, null);
		game.Destination_1 = Row ("Destination_1", 200f, "First_Destination");
		game.Destinaltion_2 = Row ("Destinaltion_2", 300f, "Final_Destination");
		game.Dancing_Character = Row ("Dancing_Character", 300f, null);
		game.Level_Vechiles = Row ("Level_Vechile", 200f, null);
		game.Rcc_Car_Control = Hidden ("Rcc_Car_Control");
		game.Delay_Panel_Player_1 = Hidden ("Delay_Panel_Player_1");
		game.Construction_worker = Hidden ("Construction_worker");
		game.Player1 = Hidden ("Player1");
		game.Hud_Pause = Hidden ("Hud_Pause");
		game.Player_2_Controls = Hidden ("Player_2_Controls");
		game.LableText = new GameObject ("LableText").AddComponent<Text> ();
		game.playerObject = new GameObject ("Van");
		game.playerObject.AddComponent<LevelManager> ().levelcomplete = game;
		game.playerObject.AddComponent<arrow> ().destination_points = game.Destination_1;
		game.Player2 = Hidden ("Player2");
		game.Player2.AddComponent<LevelManager> ().levelcomplete = game;

		Light_on_off lights = new GameObject ("Light_on_off").AddComponent<Light_on_off> ();
		lights.light1 = new GameObject ("light1");
		lights.Light2 = Hidden ("Light2");
		GameObject hint = new GameObject ("TextTyper");
		hint.AddComponent<AudioSource> ();
		TextTyper typer = hint.AddComponent<TextTyper> ();
		typer.msg_text = hint.AddComponent<Text> ();
		typer.typeSound1 = new AudioClip { name = "typeSound1" };
		new GameObject ("DrivingControlManager").AddComponent<DrivingControlManager> ();
		new GameObject ("EnemySilder").AddComponent<EnemySilder> ();
	}

	/// <summary>
	/// Deactivated before any Frame runs, so its behaviours' Awake and Start wait until something
	/// shows it.
	/// </summary>
	static GameObject Hidden (string name)
	{
		GameObject hidden = new GameObject (name);
		hidden.SetActive (false);
		return hidden;
	}

	// One hidden object a level, each at its own point; a tag gives each a Collider to enter.
	static GameObject[] Row (string name, float distance, string tag)
	{
		// Object i is named name_i and placed at i*1000 plus distance on x and at distance on z,
		// so Destination_1_2 sits at (2200, 0, 200).
		GameObject[] row = new GameObject[levels];
		for (int i = 0; i < levels; i++) {
			row [i] = Hidden (name + "_" + i);
			row [i].transform.position = new Vector3 (i * 1000f + distance, 0f, distance);
			if (tag != null) {
				row [i].tag = tag;
				row [i].AddComponent<Collider> ();
			}
		}
		return row;
	}
}

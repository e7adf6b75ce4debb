/*
 * Types the first hint message into a UI Text one character at a time, one every letterPause
 * seconds, and plays a typing sound once at the start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextTyper : MonoBehaviour
{
       public AudioClip typeSound1;
       public Text msg_text;
       public float letterPause = 0.1f;
	public string[] hint_msg = new string[] {
		"Find the one Enemy and kill him to get the key of next level and Move forward to the next Level",
		"Find the one Enemy and kill him to get the key of next level and Move forward to the next Level",
		"Find the two Enemies and kill him to get the key of next level and Move forward to the next Level",
		string.Empty
	};

	string message = string.Empty;

             
       void Start ()
       {
		message = hint_msg [0];

		// The text is cleared first so that the coroutine builds it up from empty.
		msg_text.text = string.Empty;
		StartCoroutine (TypeText ());
		// This needs an AudioSource on the same GameObject; the clip plays once, not once per
		// letter.
		GetComponent<AudioSource> ().PlayOneShot (typeSound1, 1);
       }
       //Typing UI Text
       IEnumerator TypeText ()
       {
		// At the default pause of 0.1 s, a 90-character message takes about 9 seconds to type.
		foreach(char letter in message.ToCharArray ())
		{
	             msg_text.text += letter;
	             yield return new WaitForSeconds (letterPause);
		}
       }


       void Update ()
       {

		
       }
}

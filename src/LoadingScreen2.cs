/*
 * Loads the CharacterSelection scene in the background. Start waits 2.5 s and LoadLevelAsync waits
 * 0.4 s more before starting the load with activation held back. Update then copies the load's
 * progress to the slider and releases activation.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class LoadingScreen2 : MonoBehaviour
{
       private AsyncOperation sceneLoadingOperation;
       public Slider missionLoadingProgressBar;

       private void Start()
	{
		StartCoroutine (startLoading ());
	}

	void startloadingasy()
	{
		StartCoroutine (LoadLevelAsync ());
	}
	IEnumerator startLoading()
	{
		yield return new WaitForSeconds (2.5f);
		startloadingasy ();
	}
       private void Update()
       {
             // The operation stays null until LoadLevelAsync starts the load, about 2.9 s after
             // Start.
             if (this.sceneLoadingOperation == null)
             {
                    return;
             }
	
			// A held load stops at 0.9 progress until activation is allowed, so 0.9 counts as done
			// and the bar jumps to 1.
			if (sceneLoadingOperation.progress >= 0.9f) 
			{
				missionLoadingProgressBar.value = 1;
				sceneLoadingOperation.allowSceneActivation = true;
			} 
			else 
			{
				missionLoadingProgressBar.value = sceneLoadingOperation.progress;
			}
	

       }

       //Loading Level
       private IEnumerator LoadLevelAsync()
       {
		yield return new WaitForSeconds (0.4f);
		sceneLoadingOperation = Application.LoadLevelAsync("CharacterSelection");
	    // Activation is held back so that Update decides when the new scene replaces this one.
	    sceneLoadingOperation.allowSceneActivation = false;
		while (!sceneLoadingOperation.isDone || sceneLoadingOperation.progress < 0.9F)
        {
			yield return 0;
        }
       }


}

/*
 * Button coroutine that plays the checkpoint sound, shows the loading object, hides the level
 * picker, then waits on the asynchronous load of levelToStart.
 */
using UnityEngine;
using System.Collections;

public class StartLevel : MonoBehaviour {
 
	public string levelToStart;
    public GameObject loading;
	public GameObject pickLevel;

	
	public IEnumerator IsPressed () {
		SoundManager.PlaySFX(SoundManager.Load("Checkpoint"));
		loading.SetActive(true);
		pickLevel.SetActive(false);
		yield return Application.LoadLevelAsync(levelToStart);
	}
}

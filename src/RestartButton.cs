/*
 * Restarts the current world from the pause menu. It resets the arena's level prefs and the death
 * count, restores normal time, shows the loading object, hides the pause UI, level and player, and
 * loads the scene asynchronously. The scene name is "Level" plus worldNrString, with "Drunk"
 * appended when drunk is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RestartButton : MonoBehaviour {

	public GameObject pauseMenu;
	private BasicCamSetup getEvents; 
	private ArenaControl arenaControl; 
	public GameObject pauseButton;
	public deathsControl deathsContolP;
	public bool drunk;
	public GameObject loading;
	public GameObject level;
	public GameObject player;
	public void Awake () {
	
		getEvents = (BasicCamSetup)GameObject.Find("Main Camera").GetComponent(typeof(BasicCamSetup));
		arenaControl   =   (ArenaControl)FindObjectOfType(typeof(ArenaControl)); 
		deathsContolP              =     (deathsControl)GameObject.FindObjectOfType(typeof(deathsControl));
	}
	

	
	/// <summary>
	/// An iterator, so none of its body runs on a plain call; it has to be started with
	/// StartCoroutine.
	/// </summary>
	public IEnumerator OnClicked () {
		
			
		pauseButton.SetActive(true);
		arenaControl.RestartLevelPrefs();
		deathsContolP.Reset();
		// Without this, a restart from the paused state would leave the time scale at the zero
		// that PauseButton set.
		Time.timeScale = 1.0f;
		loading.SetActive(true);
		pauseButton.SetActive(false);
		pauseMenu.SetActive(false);
		level.SetActive(false);
		player.SetActive(false);
		AsyncOperation async;
		if (!drunk) {
		// With worldNrString "3", this loads "Level3", or "Level3Drunk" when drunk is set.
		async = Application.LoadLevelAsync("Level"+arenaControl.worldNrString);
		yield return async;}
		else {
		async = Application.LoadLevelAsync("Level"+arenaControl.worldNrString+"Drunk");
		yield return async;
		}
		
		
	}
}

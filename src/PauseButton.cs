/*
 * Pauses the game on a click, or on Escape under Android. It blocks camera input, shows the pause
 * menu, sets the time scale to zero and hides its own object. Because its Update then stops
 * running, Escape cannot pause again until something reactivates it.
 */
using UnityEngine;

[System.Serializable]
public class PauseButton : MonoBehaviour {
	
	
	public GameObject pauseMenu;
	private BasicCamSetup getEvents; 
	public void Awake () {
	getEvents = (BasicCamSetup)GameObject.Find("Main Camera").GetComponent(typeof(BasicCamSetup));
	}
	public void Update () {
	
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				
				OnClicked();
				
			}
		}
		

	}
	
	public void OnClicked () {
	
		getEvents.BlockInput();
		
		pauseMenu.SetActive(true);
		// A time scale of 0 stops scaled time, but Update methods still run, so the pause menu can
		// respond.
		Time.timeScale = 0;
		gameObject.SetActive(false);
	}
}

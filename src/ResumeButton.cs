/*
 * Resumes from the pause menu on a click, or on Escape under Android while active. It unblocks
 * camera input, hides the menu, sets the time scale back to 1 and shows the pause button again,
 * reversing PauseButton.
 */
using UnityEngine;

[System.Serializable]
public class ResumeButton : MonoBehaviour {
	
	public GameObject pauseMenu;
	private BasicCamSetup getEvents; 
	public GameObject pauseButton;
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
	
		getEvents.UnblockInput();
		pauseMenu.SetActive(false);
		Time.timeScale = 1.0f;
		pauseButton.SetActive(true);
	}
}

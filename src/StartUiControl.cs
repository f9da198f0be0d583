/*
 * Chooses at scene start between a start screen and play.
 */
using UnityEngine;

public class StartUiControl : MonoBehaviour {
 
public GameObject pauseButton;
  private string worldNrString;
  private BasicCamSetup getEvents;
  public void Awake () { 
     worldNrString = FindObjectOfType<ArenaControl>().worldNrString;
     getEvents = GameObject.Find("Main Camera").GetComponent<BasicCamSetup>();
  }

	public void Start () {
    // A missing key reads 0, so a first visit shows the screen. The screen appears with game time
    // frozen and the pause button hidden whenever stored progress for this world is not exactly 1.
    if (PlayerPrefs.GetFloat("saveNr" + worldNrString) != 1) {
       Time.timeScale = 0;
       this.gameObject.SetActive(true);
	   pauseButton.SetActive(false);
    }
      else {
        this.gameObject.SetActive(false);
        pauseButton.SetActive(true);
      }
  }
}

/*
 * Sound-effects toggle whose state is PlayerPrefs "sfx": +1 means on and -1 means off. The key
 * defaults to on when missing. Start syncs the sprite and SoundManager mute state from the stored
 * value, and each press flips value, sprite and mute together.
 */
using UnityEngine;

public class SoundButtonControl : MonoBehaviour {
   
private tk2dBaseSprite mySprite;
 
	public void Start () {
		// mySprite must be cached before Refresh, which sets its sprite.
		mySprite = GetComponent<tk2dBaseSprite>();
		if (!PlayerPrefs.HasKey("sfx"))
        PlayerPrefs.SetInt("sfx", +1);
		Refresh();
	}

	public void IsPressed () {
		Change();
	}
	public void Change () {
		int sfx = PlayerPrefs.GetInt("sfx");
		if (sfx == +1) {
          mySprite.SetSprite("soundButtonOff");
		  PlayerPrefs.SetInt("sfx", -1);  
		  SoundManager.MuteSFX(true);
		} else if (sfx == -1) {
          mySprite.SetSprite("soundButton");
		  PlayerPrefs.SetInt("sfx", +1); 
		  SoundManager.MuteSFX(false);
		}
	}

	public void Refresh () {
	    int sfx = PlayerPrefs.GetInt("sfx");
	    if (sfx == +1) {
	    mySprite.SetSprite("soundButton");
		  SoundManager.MuteSFX(false);
		} else if (sfx == -1) {
	    mySprite.SetSprite("soundButtonOff");
          SoundManager.MuteSFX(true);
		}
	}
}

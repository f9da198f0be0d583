/*
 * Level-select tile that unlocks when levelNr is at most ClassicUnlocked, or when unblockAll is
 * set, and loads levelName on press. The flag "drunk1block" + levelNr + help, seeded with 0,
 * records whether the grow-in animation has already run. An unlocked tile seen for the first time
 * grows to 1.05 and sets the flag to 2; later visits snap straight to full size.
 */
using UnityEngine;
using System.Collections;
public class loadLevelName : MonoBehaviour {

public string levelName;
public int levelNr;
public bool unblockAll;
private tk2dBaseSprite mySprite;
private bool locked = true;
public GameObject loading;
public GameObject pickLevel;
 private int drunkBlockAnim;
  public string help;
	public void Awake () {
	  mySprite = GetComponent<tk2dBaseSprite>();
	  if (!PlayerPrefs.HasKey("drunk1block" + levelNr.ToString() + help))
	  PlayerPrefs.SetInt("drunk1block" + levelNr.ToString() + help, 0);
	}

	public void Start () {
	  drunkBlockAnim = PlayerPrefs.GetInt("drunk1block" + levelNr.ToString() + help);
	 if (levelNr <= PlayerPrefs.GetInt("ClassicUnlocked")) {
	 	   locked = false;
	 	   if (drunkBlockAnim != 0 ) 
	 	   MakeFull();
	 	   else 
	 	   {
	 	   
	 	   StartCoroutine(AnimateGrow());
	 	   PlayerPrefs.SetInt("drunk1block" + levelNr.ToString() + help, 2);
	 	   }
	 	}
	 	// unblockAll unlocks the tile without running the grow animation or changing the flag.
	 	if(unblockAll) locked = false;
	}

	public IEnumerator IsPressed () {
	    // A locked tile does nothing, and the coroutine ends at once.
	    if (!locked) {
	        SoundManager.PlaySFX(SoundManager.Load("Checkpoint"));
			loading.SetActive(true);
			pickLevel.SetActive(false);
			yield return Application.LoadLevelAsync(levelName);
	    }
	}
  
  public IEnumerator AnimateGrow () {
    // Only x is checked. Both axes grow by 0.01 every 0.01 s, so from 1.0 it takes about five
    // steps, then MakeFull snaps them to exactly 1.05.
    while (transform.localScale.x < 1.05f) {
      Vector3 scale = transform.localScale;
      scale.x = scale.x+0.01f;
      scale.y = scale.y+0.01f;
      transform.localScale = scale;
      yield return new WaitForSeconds(0.01f);
    }
    MakeFull();
  }
  
  public void MakeFull () {
    Vector3 scale = transform.localScale;
    scale.x = 1.05f;
    scale.y = 1.05f;
    transform.localScale = scale;
  }
}

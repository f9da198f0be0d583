/*
 * Picks the opening menu view from PlayerPrefs "view", seeded to 0.
 */
using UnityEngine;
public class ViewsControl : MonoBehaviour {

  public GameObject viewLogo;
  public GameObject viewLevels;
  public GameObject viewModes;
  public int toLoad;
  	
  public void Awake () {
    if (!PlayerPrefs.HasKey("view"))
        PlayerPrefs.SetInt("view", 0);
    toLoad = PlayerPrefs.GetInt("view");
  }

  public void Start () {
    // Only value 2 swaps the logo for the level list. Resetting the key to 0 afterwards makes the
    // choice apply to one load only.
    if (toLoad == 2) { 
   	  viewLogo.SetActive(false);
   	  viewLevels.SetActive(true);
   }
   PlayerPrefs.SetInt("view", 0);
  }
}

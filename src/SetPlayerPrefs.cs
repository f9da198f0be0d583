/*
 * Seeds ClassicUnlocked with 1 only when it is missing, so stored unlock progress survives.
 */
using UnityEngine;

public class SetPlayerPrefs : MonoBehaviour {
	public void Awake () {
      
      if (!PlayerPrefs.HasKey("ClassicUnlocked"))
        PlayerPrefs.SetInt("ClassicUnlocked", 1);
      
	}
	
	public void Update () {

	}
}

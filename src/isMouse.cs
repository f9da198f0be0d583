/*
 * Writes this object's mouse value to PlayerPrefs "mouse" on every Awake, overwriting any earlier
 * value.
 */
using UnityEngine;

public class isMouse : MonoBehaviour {
   
public int mouse;

	public void Awake () {
     PlayerPrefs.SetInt("mouse", mouse);
	}

	public void Update () {

	}
}

/*
 * On press, deactivates the whole root object this sits under and activates the level picker.
 */
using UnityEngine;

public class ShowPickLevel : MonoBehaviour {
   
public GameObject pickLevel;
	public void Start () {	
	}


	public void IsPressed () {
		transform.root.gameObject.SetActive(false);
		pickLevel.SetActive(true);
	}
}

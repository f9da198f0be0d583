/*
 * Deactivates c and activates m on press. On Android it also does this when Escape, the back
 * button, is pressed.
 */
using UnityEngine;

public class exitCredits : MonoBehaviour {

public GameObject c;
public GameObject m;
  
	public void Start () {

	}

	public void Update () {
     if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown(KeyCode.Escape)) {
 			c.SetActive(false);
		    m.SetActive(true);    
             
			}
     }

	}


	public void IsPressed () {
		c.SetActive(false);
        m.SetActive(true);
	}
}

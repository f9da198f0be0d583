/*
 * On press, deactivates c and activates m.
 */
using UnityEngine;

public class enterCredits : MonoBehaviour {
   
public GameObject c;
public GameObject m;
   
	public void Start () {

	}

	public void Update () {


	}

	public void IsPressed () {
		c.SetActive(false);
        m.SetActive(true);
	}
}

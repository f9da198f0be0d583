/*
 * Press coroutine that first pushes the parent to x 1000 and waits 0.1 s of scaled time. It then
 * shows modes and deactivates the parent.
 */
using UnityEngine;
using System.Collections;

public class TapButton : MonoBehaviour {
   
   public GameObject modes;

	public void Start () {
		
	}


	public IEnumerator IsPressed () {
		  Vector3 position = transform.parent.transform.position;
		  position.x = 1000;
		  transform.parent.transform.position = position;
		   yield return new WaitForSeconds(0.1f);
		   modes.SetActive(true);
		   transform.parent.gameObject.SetActive(false);
	}
}

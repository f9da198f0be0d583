/*
 * Places a spike on the root Circle's rim at Start. It first zeroes local x, then sets local y
 * from the circle's radius r.
 */
using UnityEngine;

public class SetSpikeY : MonoBehaviour {
	public bool outSide;
         
	public void Start () {

		Vector3 position = transform.localPosition;
		position.x = 0;
		transform.localPosition = position;
     	// Inner spikes sit at -r + 0.6 and outer ones at -r - 1.4; with r 5 that gives -4.4 and
     	// -6.4.
     	if (!outSide) {
	     	position = transform.localPosition;
	    	position.y = -transform.root.GetComponent<Circle>().r+ 0.6f;
	    	transform.localPosition = position;
        }
        else {
        	position = transform.localPosition;
	    	position.y = -transform.root.GetComponent<Circle>().r-1.4f;
	    	transform.localPosition = position;
        }
	}


}

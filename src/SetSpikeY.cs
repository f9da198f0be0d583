using UnityEngine;

public class SetSpikeY : MonoBehaviour {
	public bool outSide;
         
	public void Start () {

		// The spike is centred on x before its height is set from the root circle's radius.
		Vector3 position = transform.localPosition;
		position.x = 0;
		transform.localPosition = position;
     	if (!outSide) {
	     	// Inside spikes sit 0.6 in from the rim, e.g. r 5 gives y -4.4.
	     	float tranY = -transform.root.GetComponent<Circle>().r+ 0.6f;
	     	position = transform.localPosition;
	    	position.y = tranY;
	    	transform.localPosition = position;
        }
        else {
        	// Outside spikes sit 1.4 beyond the rim, e.g. r 5 gives y -6.4.
        	float tranYout = -transform.root.GetComponent<Circle>().r-1.4f;
        	position = transform.localPosition;
	    	position.y = tranYout;
	    	transform.localPosition = position;
        }
	}


}

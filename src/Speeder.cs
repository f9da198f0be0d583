/*
 * Holds a speed-up permission flag that starts true and is written by CanSpeedUp and read by
 * GetCanSpeedUp.
 */
using UnityEngine;

public class Speeder : MonoBehaviour {

	  public bool canSpeedUp;

	  public Speeder () { 
	    canSpeedUp = true; 
	  }
	  public void CanSpeedUp (bool b) { 
	    canSpeedUp = b; 
	  }
	  public bool GetCanSpeedUp () { 
	    return this.canSpeedUp; 
	  }
	}

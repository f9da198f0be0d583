/*
 * Grows and shrinks the radius of the BuildFilledCircleMesh on the same object, between 0 and
 * about 4.4, to animate a save marker. Awake shrinks it to 1. Animate and UnAnimate must run as
 * coroutines, and UnAnimate deactivates the object when it finishes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SaveAnimation : MonoBehaviour {
	
	
	private BuildFilledCircleMesh circle;
	
	private bool animateElements;
	private float rememberRadius = 50;
	private int rememberElements  = 60;
	
	public void Awake() {
		
		circle = (BuildFilledCircleMesh)GetComponent(typeof(BuildFilledCircleMesh));
		
		// These saved values are not read again.
		rememberRadius = circle.radius;
		rememberElements = circle.elements;
		
		circle.radius = 1;
	}
	
	public IEnumerator Animate () {
	// From radius 1, nine steps reach 4.15, which is still below 4.4, and the tenth step stops at
	// 4.5.
	while (circle.radius <4.4f) {
		circle.radius +=0.35f;
		yield return new WaitForSeconds(0.02f);
		}
	}
	
	public IEnumerator UnAnimate () {
	// The loop stops at the first value at or below 0. Starting from 4.4, fifteen steps end near
	// -0.1. WaitForSeconds follows scaled time, so a zero time scale stalls both loops.
	while (circle.radius >0) {
		circle.radius -=0.3f;
		yield return new WaitForSeconds(0.02f);
		}
		
		gameObject.SetActive(false);
	}
	
	
	
	public void MakeFull () {
	
	// Jumps straight to the full size without animating.
	circle.radius= 4.4f;
		}
}

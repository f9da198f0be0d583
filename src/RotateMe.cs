/*
 * Spins the object about the axis direction through its own x, y position at z = 0. The spin holds
 * off until Restart restores the rotation captured in Awake and enables it.
 */
using UnityEngine;

[System.Serializable]
public class RotateMe : MonoBehaviour {
	public float speed = 25;
	public bool playerSpeed;
	
	public Vector3 direction = Vector3.forward;
	private bool rotate;
	

	private Vector3 beginRotation;
	
	public void Awake() {
	beginRotation =transform.rotation.eulerAngles;}
	
	public Transform tr;
	
	public void Start() {
		
		tr=transform;
		
		// With playerSpeed set, the speed comes from the parent's Circle component.
		if (playerSpeed) speed = ((Circle)transform.transform.parent.GetComponent(typeof(Circle))).speed;
	}
	public void LateUpdate(){
	
	  // RotateAround takes degrees, so a speed of 25 turns about 25 degrees per second.
	  if (rotate) tr.RotateAround(new Vector3(tr.position.x, tr.position.y, 0), direction, speed* Time.smoothDeltaTime);
	   
	}
	
	public void Restart () {
	Quaternion rotation = transform.rotation;
	rotation.eulerAngles = beginRotation;
	transform.rotation = rotation;
		rotate=true;
	} 
}

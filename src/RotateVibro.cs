/*
 * Swings the object back and forth about its z axis between begAngle and endAngle, reversing
 * direction.z when either bound is crossed. Nothing moves until Restart restores the rotation and
 * direction saved in Awake and enables the swing.
 */
using UnityEngine;

[System.Serializable]
public class RotateVibro : MonoBehaviour {
	public float speed = 55;
	public bool playerSpeed;
	
	public Vector3 direction = Vector3.forward;
	private bool rotate;
	public int endAngle;
	public int begAngle;
	

	private Vector3 beginRotation;
	

	private bool changeHelper = true;
	private float angleHelper;
	private int beginDirectionZ;
	public void Awake() {
	beginRotation =transform.rotation.eulerAngles;
	beginDirectionZ = (int)direction.z;
	}
	
	public Transform tr;
	
	public void Start() {
		
		tr=transform;
		
		if (playerSpeed) speed = ((Circle)tr.transform.parent.GetComponent(typeof(Circle))).speed;
	}
	public void LateUpdate(){
	
	  if (rotate) {
	  
	  	tr.RotateAround(new Vector3(tr.position.x, tr.position.y, 0), direction, speed* Time.smoothDeltaTime);
	  	
	  	angleHelper +=direction.z;
	  	// eulerAngles.z lies in [0, 360), so both bounds are compared in that range. With begAngle
	  	// 10 and endAngle 80, the swing turns back after passing 80 and again after dropping below
	  	// 10.
	  	if (tr.rotation.eulerAngles.z>endAngle)
	  	direction.z = -1;
	   	if (tr.rotation.eulerAngles.z<begAngle)
	  	direction.z = 1;
	  	
	 	
	  }
	   
	}
	
	public void Restart () {
	rotate = false;
	// Restoring the starting direction makes every restart swing the same way first.
	direction.z = beginDirectionZ;
	Quaternion rotation = transform.rotation;
	rotation.eulerAngles = beginRotation;
	transform.rotation = rotation;
		rotate=true;
	} 
}

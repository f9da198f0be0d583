/*
 * Every frame, after Update has run, clears the object's roll (z Euler angle) and keeps its x and
 * y angles.
 */
using UnityEngine;

[System.Serializable]
public class MoveCirclesAround : MonoBehaviour {
	
	public float speed=30.1f;
	public Transform target;
	public Transform tr;
	
	public void Start() {
		
		tr = transform;
		
		
	}
	
	public void LateUpdate () {
		
		Quaternion rotation = tr.rotation;
		
		rotation.eulerAngles = new Vector3(rotation.eulerAngles.x, rotation.eulerAngles.y, 0);
		tr.rotation = rotation;
	
	}
}

/*
 * Each frame copies only the z component of the camera's rotation quaternion into this object's
 * rotation, leaving its other components as they were.
 */
using UnityEngine;

public class bgEndlessAntiRot : MonoBehaviour {
 
   public Transform cam;

	public void Start () {
		
	}

	public void Update () {
		Quaternion tranR = transform.rotation;
		tranR.z = cam.rotation.z;
		transform.rotation = tranR;
	}
}

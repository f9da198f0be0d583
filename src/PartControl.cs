/*
 * Empty Start and Update; adding it to an object adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class PartControl : MonoBehaviour {
	public void Start () {
	
	}

	public void Update () {
	
	}
}

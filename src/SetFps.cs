/*
 * Caps the target frame rate at 60 when the object wakes.
 */
using UnityEngine;

public class SetFps : MonoBehaviour {
	public void Awake () {
		Application.targetFrameRate = 60;
	}
}

using UnityEngine;

public class Circle : MonoBehaviour {
	// The rim's radius, and the degrees a second the player runs around it; positive is counter-clockwise.
	public float r;
	public float speed;
}

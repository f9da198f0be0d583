/*
 * Does the arena's work in the endless scene: the arena turns at the touched circle's speed, and
 * the distance it covers along the rim is passed to distControl one unit at a time. Instead of
 * saves it keeps a respawn pose, taken first in Start and again whenever makeSaveCollider is
 * called. Die puts the arena and player back in that pose and zeroes the distance.
 */
using UnityEngine;

public class ArenaControlEndless : MonoBehaviour {
	private PlayerControlEndless player;
	private distControl distControl;
	private RestartEndless lastCircle;
	private Vector3 respawnPosition;
	private Quaternion respawnRotation;
	private float respawnHeight;
	private float speed;
	private float r;
	private float run;

	public void Awake () {
		player = (PlayerControlEndless)transform.Find("Player").GetComponent(typeof(PlayerControlEndless));
		distControl = (distControl)FindObjectOfType(typeof(distControl));
	}

	public void Start () {
		makeSaveCollider(null);
	}

	public void Update () {
		transform.RotateAround(transform.position, Vector3.forward, speed * Time.smoothDeltaTime);
		// Each whole unit of rim run counts one on the distance.
		run += Mathf.Abs(speed) * Time.smoothDeltaTime * Mathf.PI * r / 180;
		// At speed 60 and r 5, one 1/60 s frame adds about 0.087, so a unit is counted about every
		// 11.5 frames; the remainder carries over.
		while (run >= 1) {
			run -= 1;
			distControl.Add();
		}
	}

	public void CircleContactOn (Collider other) {
		float angle = player.CheckAngle();
		transform.parent = other.transform;
		transform.localPosition = new Vector3(0, 0, 0);
		transform.localRotation = Quaternion.Euler(0, 0, -angle);
		Circle circle = (Circle)other.GetComponent(typeof(Circle));
		speed = circle.speed;
		r = circle.r;
		player.InsideFlip();
		// The circle left behind stops its spikes; the one taken starts its own.
		if (lastCircle != null) lastCircle.Despowner();
		lastCircle = (RestartEndless)other.GetComponent(typeof(RestartEndless));
		lastCircle.Restart();
	}

	public void CircleContactOff () {
		transform.parent = null;
	}

	public void Die () {
		player.Restart();
		distControl.Reset();
		run = 0;
		transform.position = respawnPosition;
		transform.rotation = respawnRotation;
		player.InsideFlip();
		player.CheckR(respawnHeight);
	}

	// The respawn point becomes the present pose.
	public void makeSaveCollider (Collider other) {
		respawnPosition = transform.position;
		respawnRotation = transform.rotation;
		// The player's height in the arena, restored through CheckR on Die.
		respawnHeight = player.transform.localPosition.y;
	}

	public void Save (Collider other) {
		SoundManager.PlaySFX(SoundManager.Load("Checkpoint"));
	}
}

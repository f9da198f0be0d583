/*
 * Moves the arena, the Player's parent, so that the player runs round circles. Each frame the
 * arena turns about its own position at the present circle's speed, and touching a circle makes
 * the arena that circle's child, set at its centre. The number of the save reached is kept in
 * PlayerPrefs under a key built from the world and the drunk flag. Start and each death call
 * ToSave, which puts the arena back at the save with that number; Die runs as a coroutine that
 * hides the player for one second before this.
 */
using UnityEngine;
using System.Collections;

public class ArenaControl : MonoBehaviour {
	public string worldNrString = "1";
	public bool drunk;
	private string drunkString;
	private string saveKey;
	private PlayerControl player;
	private deathsControl deathsControl;
	private Collider saveCollider;
	private float speed;

	public void Awake () {
		if (drunk) drunkString = "Drunk";
		else drunkString = string.Empty;
		// With worldNrString "1" and drunk set, the key is "saveNr1Drunk".
		saveKey = "saveNr" + worldNrString + drunkString;
		player = (PlayerControl)transform.Find("Player").GetComponent(typeof(PlayerControl));
		deathsControl = (deathsControl)FindObjectOfType(typeof(deathsControl));
		if (!PlayerPrefs.HasKey(saveKey)) PlayerPrefs.SetFloat(saveKey, 1);
	}

	public void Start () {
		// Takes the SaveControl whose saveNr equals the stored float, which is 1 on a first run.
		foreach (SaveControl saveControl in FindObjectsOfType(typeof(SaveControl)))
			if (saveControl.saveNr == PlayerPrefs.GetFloat(saveKey)) saveCollider = saveControl.gameObject.collider;
		ToSave();
	}

	public void Update () {
		transform.RotateAround(transform.position, Vector3.forward, speed * Time.smoothDeltaTime);
	}

	public void CircleContactOn (Collider other) {
		// CheckAngle puts the player on the inner side of the new circle at the angle it touched it.
		float angle = player.CheckAngle();
		// The parent setter keeps the world pose, so the local position and rotation are set right
		// after it to centre the arena on the circle.
		transform.parent = other.transform;
		transform.localPosition = new Vector3(0, 0, 0);
		transform.localRotation = Quaternion.Euler(0, 0, -angle);
		speed = ((Circle)other.GetComponent(typeof(Circle))).speed;
		player.InsideFlip();
	}

	public void CircleContactOff () {
		transform.parent = null;
	}

	public IEnumerator Die () {
		player.Dying(true);
		player.Visible(false);
		deathsControl.Add();
		yield return new WaitForSeconds(1);
		ToSave();
		player.Visible(true);
		player.Dying(false);
	}

	public void makeSaveCollider (Collider other) {
		saveCollider = other;
	}

	public void Save (Collider other) {
		PlayerPrefs.SetFloat(saveKey, ((SaveControl)other.GetComponent(typeof(SaveControl))).saveNr);
		SoundManager.PlaySFX(SoundManager.Load("Checkpoint"));
	}

	public void RestartLevelPrefs () {
		PlayerPrefs.SetFloat(saveKey, 1);
	}

	// Puts the player on the inner side of the save's circle at the save's angle, and restarts that section.
	private void ToSave () {
		CircleContactOff();
		// The save's topmost ancestor is taken as its circle, because Scenes nests circle,
		// section, save.
		Transform circleTransform = saveCollider.transform.root;
		Circle circle = (Circle)circleTransform.GetComponent(typeof(Circle));
		Vector3 local = circleTransform.InverseTransformPoint(saveCollider.transform.position);
		transform.position = circleTransform.position;
		// Atan2(x, y) is the clockwise angle from the top, so a save at local (0, -5.5) gives 180
		// and an arena rotation of -180 relative to the circle.
		transform.rotation = circleTransform.rotation * Quaternion.Euler(0, 0, -Mathf.Atan2(local.x, local.y) * 180 / Mathf.PI);
		speed = circle.speed;
		player.InsideFlip();
		player.CheckR(circle.r);
		player.AdjustFollowHelper(circle.r);
		((SaveControl)saveCollider.GetComponent(typeof(SaveControl))).RestartSpikes();
	}
}

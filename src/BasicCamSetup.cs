/*
 * In LateUpdate the camera copies the x, y and rotation of toFollowHelper and keeps its own z. In
 * Update, unless BlockInput was called, a tap sends GoInside to the Player-tagged object when its
 * sprite is flipped in y, and GoOutside when it is not.
 */
using UnityEngine;

public class BasicCamSetup : MonoBehaviour {
	private bool blocked;
	private Transform toFollowHelper;

	public void Start () {
		toFollowHelper = GameObject.Find("toFollowHelper").transform;
	}

	public void Update () {
		// A tap moves the player to the other side of the rim.
		if (!blocked && Input.GetMouseButtonDown(0)) {
			GameObject player = GameObject.FindWithTag("Player");
			if (((tk2dBaseSprite)player.GetComponent(typeof(tk2dBaseSprite))).FlipY) player.SendMessage("GoInside");
			else player.SendMessage("GoOutside");
		}
	}

	public void LateUpdate () {
		Vector3 position = transform.position;
		position.x = toFollowHelper.position.x;
		position.y = toFollowHelper.position.y;
		transform.position = position;
		transform.rotation = toFollowHelper.rotation;
	}

	public void BlockInput () {
		blocked = true;
	}

	public void UnblockInput () {
		blocked = false;
	}
}

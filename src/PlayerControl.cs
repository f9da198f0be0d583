/*
 * Routes the player's trigger contacts by tag to the parent's ArenaControl and keeps the player
 * placed on the circle it touches. A Circle contact stores the target. CheckAngle then measures
 * the player's angle around that circle and snaps the player and the sibling "toFollowHelper" out
 * to its radius. GoInside and GoOutside shift the player one local unit and flip the sprite. Awake
 * needs a parent that holds ArenaControl and a "toFollowHelper" child, and tr is set only in
 * Start.
 */
using UnityEngine;

[System.Serializable]
public class PlayerControl : MonoBehaviour {
	private ArenaControl arenaControl;
	private Transform targetCollider;
	private Vector3 localize;
	private Vector3 initialPosition;
	private float angle;
	private Transform cam;
	private Transform toFollowHelper;
	private tk2dSprite sprite;
	private SphereCollider sphereCollider;
	/// <summary>
	/// Set through Dying; while true, OnTriggerEnter ignores every contact, but OnTriggerExit still
	/// reports leaving a circle.
	/// </summary>
	private bool dying;
	public Transform tr;
	
	public void Awake() {
	
		toFollowHelper =transform.parent.transform.Find("toFollowHelper");
		
		arenaControl =(ArenaControl)transform.parent.GetComponent(typeof(ArenaControl)); 
		sprite = (tk2dSprite)GetComponent (typeof(tk2dBaseSprite));
		sphereCollider = (SphereCollider)GetComponent(typeof(SphereCollider));
	
	}

	public void Start () {
		
		tr = transform;
	}
	
	
	
	
	public void OnTriggerEnter (Collider other) {
		if (!dying) {
		if (other.tag =="Circle") {
		targetCollider = other.transform;
		arenaControl.CircleContactOn(other);
		}
		
		// Die is started as a coroutine here, so it can spread its work over several frames.
		if (other.tag =="Wall") StartCoroutine(arenaControl.Die());
		
		if (other.tag =="Finish") ((FinishControl)other.GetComponent(typeof(FinishControl))).Finish();
		
		// makeSaveCollider runs on every Save contact, but Save runs only the first time, while
		// the SaveControl's saved flag is still false.
		if (other.tag =="Save") {
		arenaControl.makeSaveCollider(other);
		
			if (!((SaveControl)other.GetComponent(typeof(SaveControl))).saved) {
			((SaveControl)other.GetComponent(typeof(SaveControl))).Saved();
			
			arenaControl.Save(other);
			}
		}
		}
		
	}
	
	public void OnTriggerExit  (Collider other) {
		if (other.tag =="Circle") arenaControl.CircleContactOff();
		
	}
	
	public void GoOutside() {
		
		
		Vector3 pos = tr.localPosition;
		// Moves one local unit up along y and flips the sprite, the reverse of GoInside.
		pos.y = transform.localPosition.y +1;
		tr.localPosition = pos;
		
		
		//goes outside
		
		
		OutsideFlip();
	}
	
	public void GoInside() {
		
		
		Vector3 pos = tr.localPosition;
		pos.y = transform.localPosition.y -1;
		tr.localPosition = pos;
		
		
		InsideFlip();
	}
	
	public void Dying(bool b) {
		dying = b;
	}
	
	public void Visible(bool visible) {
		if (visible) GetComponent<Renderer>().enabled = true;
		else GetComponent<Renderer>().enabled = false;
		
	}
	
	public void InsideFlip () {
		sprite.FlipY = false;
	}
	
	public void OutsideFlip () {
		sprite.FlipY = true;
	}
	
	/// <summary>
	/// Needs a stored targetCollider, so a Circle contact must come first. Atan2(x, y) measures the
	/// angle from the circle's local +y axis toward +x: the local point (1, 0) gives 90, (0, 1)
	/// gives 0 and (0, -1) gives 180. The player then moves to x = 0, y = r in its parent's space.
	/// </summary>
	public float CheckAngle () {
		
		
		
		localize = targetCollider.transform.InverseTransformPoint(transform.position);
		initialPosition = tr.position;
		
		angle = Mathf.Atan2(localize.x, localize.y)*180/Mathf.PI;
		Vector3 pos = tr.localPosition;
		pos.x = 0;
		tr.localPosition = pos;
		CheckR(((Circle)targetCollider.transform.GetComponent(typeof(Circle))).r);
		AdjustFollowHelper(((Circle)targetCollider.transform.GetComponent(typeof(Circle))).r);
		
		return angle;
	}
	
	public void CheckR (float r) {
		Vector3 pos = tr.localPosition;
		pos.y = r;
		tr.localPosition = pos;
		
	}
	
	public void AdjustFollowHelper(float r) {
	
		Vector3 pos = toFollowHelper.localPosition;
		pos.y = r;
		toFollowHelper.localPosition = pos;
	}
}

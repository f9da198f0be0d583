using UnityEngine;
using System.Collections;

public class LevelChildrenControl : MonoBehaviour {

	public IEnumerator DeleteAllWithAnimation () {
		// Each save circle in this section empties in turn before the section goes.
		foreach (SaveAnimation saveAnimation in GetComponentsInChildren(typeof(SaveAnimation)))
			yield return StartCoroutine(saveAnimation.UnAnimate());
		Destroy(gameObject);
	}
}

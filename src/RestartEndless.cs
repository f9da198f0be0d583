using UnityEngine;

[System.Serializable]
public class RestartEndless : MonoBehaviour {
	private Component[] vibros;
	private Component[] oc;
	
	public void Start () {
		
		// GetComponentsInChildren also returns components on this object itself.
		vibros = gameObject.GetComponentsInChildren(typeof(RotateVibro));
		oc = gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless));
		
		
		
	}
	
	public void Restart() {
		
		// GetComponentsInChildren returns an empty array when nothing matches, so the loop then
		// does nothing.
		if (gameObject.GetComponentsInChildren(typeof(RotateVibro)) != null) {
			vibros = gameObject.GetComponentsInChildren(typeof(RotateVibro));
			foreach (RotateVibro ro in vibros) ro.Restart();
		}
		
		if (gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless)) != null) {
			oc = gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless));
			foreach (OpenCloseSpikesEndless oc2 in oc) 
				oc2.Restart();
		
		}
		
		
	}
	
	public void Despowner () {
		
		
		if (gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless)) != null) {
			oc = gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless));
			// Each spawner is stopped first so its coroutine cannot reopen spikes after Closed.
			foreach (OpenCloseSpikesEndless oc3 in oc) {
				oc3.Stop();
				oc3.Closed();}
		}
	
	
	}
}

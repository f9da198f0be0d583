/*
 * Restarts and shuts down the moving hazards beneath this object in endless mode. Restart resets
 * every RotateVibro and starts every OpenCloseSpikesEndless. Despowner stops each spike loop and
 * sends the Closed state to its spikes.
 */
using UnityEngine;

[System.Serializable]
public class RestartEndless : MonoBehaviour {
	private Component[] vibros;
	private Component[] openCloseSpikes;
	
	public void Start () {
		
		vibros = gameObject.GetComponentsInChildren(typeof(RotateVibro));
		openCloseSpikes = gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless));
		
		
		
	}
	
	/// <summary>
	/// The children are gathered again on each call, so the lists also cover hazards added after
	/// Start.
	/// </summary>
	public void Restart() {
		
		if (gameObject.GetComponentsInChildren(typeof(RotateVibro)) != null) {
			vibros = gameObject.GetComponentsInChildren(typeof(RotateVibro));
			foreach (RotateVibro rotateVibro in vibros) rotateVibro.Restart();
		}
		
		if (gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless)) != null) {
			openCloseSpikes = gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless));
			foreach (OpenCloseSpikesEndless openCloseSpike in openCloseSpikes) 
				openCloseSpike.Restart();
		
		}
		
		
	}
	
	/// <summary>
	/// Stop runs before Closed, so no running loop reopens the spikes after they are shut.
	/// </summary>
	public void Despowner () {
		
		
		if (gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless)) != null) {
			openCloseSpikes = gameObject.GetComponentsInChildren(typeof(OpenCloseSpikesEndless));
			foreach (OpenCloseSpikesEndless openCloseSpike in openCloseSpikes) {
				openCloseSpike.Stop();
				openCloseSpike.Closed();}
		}
	
	
	}
}

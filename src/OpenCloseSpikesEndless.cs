/*
 * Runs the same timed spike cycle as the non-endless variant. Closed also sends SpikeOffed to each
 * spike, and Restart starts the loop without closing the spikes first. RestartEndless calls
 * Restart, and it calls Stop followed by Closed to shut the spikes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OpenCloseSpikesEndless : MonoBehaviour {
	private Component[] spikeControls;
	public float period;
	public float startDelay;
	public float openTime;
	/// <summary>
	/// Starts false, so Start's coroutine ends after startDelay unless Restart has set this.
	/// </summary>
	private bool looping;
	
	
	
	
	public void Start () {
		
		spikeControls = gameObject.GetComponentsInChildren(typeof(SpikeControl));
		StartCoroutine(ChangeLoop());
	}
	
	public void Open () {
	
	foreach (SpikeControl sc in spikeControls) sc.SpikeOn();
	}
	
	public void Close () {
	foreach (SpikeControl sc in spikeControls) sc.SpikeOff();
	}
	
	public void Closed () {
	foreach (SpikeControl sc in spikeControls) sc.SpikeOffed();
	}
	
	public IEnumerator ChangeLoop() {	
	yield return new WaitForSeconds(startDelay);
	while (looping) {
	
		Open();
		yield return new WaitForSeconds(openTime);
		Close();
		
		yield return new WaitForSeconds(period);
	}
	}
	
	public void Restart() {
	StopAllCoroutines();	
	looping = true;
	

	// The cycle begins from the spikes' current state, because nothing closes them here.
	StartCoroutine(ChangeLoop());
	}
	
	public void Stop () {
	StopAllCoroutines();
	
		looping = false;
	

	}
}

/*
 * Drives the SpikeControl children through a timed open and close cycle. Start gathers the spikes
 * and starts ChangeLoop, Restart begins a fresh cycle, and Stop halts it. Each cycle lasts
 * openTime plus period: for example, openTime 1 and period 2 reopen the spikes every 3 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OpenCloseSpikes : MonoBehaviour {
	private Component[] spikeControls;
	public float period;
	public float startDelay;
	public float openTime;
	/// <summary>
	/// Starts false, so the coroutine that Start launches only waits out startDelay and then exits;
	/// cycles begin once Restart sets this.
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
	// Stopping first keeps two loops from running at once, and Close resets every spike before the
	// delay.
	StopAllCoroutines();	
	looping = true;
	
	Close();
	StartCoroutine(ChangeLoop());
	}
	
	/// <summary>
	/// Open spikes stay open, because no Close is called here.
	/// </summary>
	public void Stop () {
	StopAllCoroutines();
	
		looping = false;
	

	}
}

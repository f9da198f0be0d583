/*
 * Keeps one spike's animation and its collider in step, so the collider is on only while the spike
 * is open. The open flag stops SpikeOn and SpikeOff from replaying a clip that already matches the
 * state. Awake caches the animator and Start stores this object in go before any switching.
 */
using UnityEngine;
 public class SpikeControl : MonoBehaviour {

   private tk2dSpriteAnimator animator;
   private bool open = false;
   private int currentFrame;
   public void Awake () { 
     animator = GetComponent<tk2dSpriteAnimator>();
     
   }
	
   public GameObject go;
   public void Start () {
    go = this.gameObject;
   }	 
	
	public void SpikeOn () {
	  if (!open) {
        animator.Play("SpikeOpen");
        go.collider.enabled = true;
        open = true;
      }
    }
    public void SpikeOff () {
      if (open) {
        animator.Play("SpikeClose");
        go.collider.enabled = false;         
        open = false;
      }
    }
	/// <summary>
	/// Like SpikeOff, but the close clip starts at frame 5 instead of its first frame.
	/// </summary>
	public void SpikeOffed () {
      if (open) {
        animator.PlayFromFrame("SpikeClose", 5);
        go.collider.enabled = false;         
        open = false;
      }
    }
    
    /// <summary>
    /// Forces the spike shut whatever open says. An opening clip is replaced by closing, a close
    /// already running continues, and an idle spike replays the close only if its collider was
    /// still on. The collider ends off in every case.
    /// </summary>
    public void SpikeEndOff () {
    	if (animator.IsPlaying("SpikeOpen")) {
          animator.Play("SpikeClose");   
             open = false;
        }	    
    	// After the first branch starts SpikeClose, this check also sees it playing and restarts
    	// it from its current frame.
    	if (animator.IsPlaying("SpikeClose")) {
          currentFrame = animator.CurrentFrame; 
          animator.PlayFromFrame("SpikeClose", currentFrame);
            open = false;
        }
    	if (!animator.IsPlaying("SpikeOpen") && !animator.IsPlaying("SpikeClose")) {
            if (go.collider.enabled) { animator.Play("SpikeClose"); }
            open = false;
        }
        go.collider.enabled = false;
    }
  }

// Stand-in for the 2D sprite toolkit's animator (tk2d): a clip runs through its frames at 30 a second, then stops.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour {
	public int frames = 8;
	private string clip;
	private float time;

	public void Play (string name) { PlayFromFrame(name, 0); }
	public void PlayFromFrame (string name, int frame) {
		clip = name;
		time = frame / 30f;
	}
	public bool IsPlaying (string name) { return clip == name; }
	public int CurrentFrame { get { return System.Math.Min((int)(time * 30), frames - 1); } }

	public void Update () {
		if (clip == null) return;
		time += Time.deltaTime;
		if (time * 30 >= frames) clip = null;
	}
}

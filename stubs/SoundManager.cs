// Stand-in for the sound asset's SoundManager: a clip is its name, and playing it prints that name unless muted.
using UnityEngine;

public class SoundManager {
	private static bool muted;

	public static AudioClip Load (string name) { return new AudioClip { name = name }; }
	public static void PlaySFX (AudioClip clip) { if (!muted) System.Console.WriteLine("sound: " + clip.name); }
	public static void MuteSFX (bool mute) { muted = mute; }
}

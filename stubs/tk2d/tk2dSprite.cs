// Stand-in for the 2D sprite toolkit's sprites (tk2d): they keep a colour, a flip and a sprite name, and draw nothing.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour {
	public Color color;
	public bool FlipY;
	public string spriteName;

	public void SetSprite (string name) { spriteName = name; }
}

public class tk2dSprite : tk2dBaseSprite { }

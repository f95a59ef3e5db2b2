// Stand-in for 2D Toolkit (tk2d), not the plug-in: the two components that the game's scripts use, which keep what
// they were last told to show or play.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour { public string text; }

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string playing;
	/// <summary>
	/// Records the name only; nothing is animated.
	/// </summary>
	public void Play(string clip) { playing = clip; }
}

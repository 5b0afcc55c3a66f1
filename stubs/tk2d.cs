// Stand-in for 2D Toolkit (tk2d), which can't be had here: sprites, sprite animators, the camera's
// zoom and buttons. Art is a blank placeholder: a sprite only keeps its colour, draw order and the
// name last set, and an animator the clip last played, for a host to read.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
	public string spriteName;

	public void SetSprite(string name) => spriteName = name;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clipName;

	public void Play(string clip) => clipName = clip;
}

public class tk2dCamera : MonoBehaviour
{
	public float ZoomFactor = 1;
}

/// A press on the button's object, while the button is enabled, sends ActionDown to targetObject.
[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string ActionDown;

	void OnMouseDown() => targetObject.SendMessage(ActionDown);
}

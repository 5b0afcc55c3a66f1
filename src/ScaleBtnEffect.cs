using UnityEngine;

/// <summary>
/// The pulse that shows a tool can be dragged; Scalebuttoneffectdestroy removes it and scales the
/// object back to 1.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour
{
	void Start()
	{
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}
}

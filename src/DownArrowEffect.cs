/*
 * Bobs its object endlessly, easing out, between its start and 0.2 units lower, half a second each
 * way.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour
{

	void Start ()
	{
		iTween.MoveTo(this.gameObject,iTween.Hash("position",new Vector3(this.gameObject.transform.position.x,this.gameObject.transform.position.y-0.2f,0),"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	}
}

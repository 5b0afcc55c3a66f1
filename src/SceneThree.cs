/*
 * Runs the check-up scene as a relay driven only by drag handlers. Each public handler, called
 * from outside this class, plays Position_Sound and starts a coroutine. That coroutine waits,
 * sends the tool to x = 10 and brings in the next one at (0, -3.6) with Drag, ScaleBtnEffect and a
 * hint. There is no Update polling here, so the chain moves on only when the next handler is
 * called. The injection is used twice: the filler is brought to it at Injection_Bg, and then it is
 * taken to Hand_Collider.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The check-up: thermometer, mask, heart checker, then the injection filled and given. Each step
/// sets its tool in place, sends it off and brings in the next tool with drag, the pulse effect
/// and its looping hint.
/// </summary>
public class SceneThree : MonoBehaviour
{
	/// <summary>
	/// The thermometer comes in at 0.5 s to (0, -3.6), the start point every tool in this scene
	/// uses.
	/// </summary>
	IEnumerator Start()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Thermameter"), iTween.Hash("x", 0f, "y", -3.6f));
		drag(GameObject.Find("Thermameter"));
		Scalebuttoneffect(GameObject.Find("Thermameter"));
		GameObject.Find("Thermameter_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		// The hint loops toward the middle of Drag's thermometer box.
		iTween.MoveTo(GameObject.Find("Thermameter_Indication"), iTween.Hash("x", 0.53f, "y", 1.61f, "looptype", iTween.LoopType.loop));
	}

	public void Scalebuttoneffect(GameObject Givenobject)
	{
		Givenobject.AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Removes the pulse effect, stops every iTween on the object and scales it back to 1.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f, "y", 1f));
	}

	public void drag(GameObject Givenobject)
	{
		// Adds Drag here, where Scene7 adds Drag4.
		Givenobject.AddComponent<Drag>();
	}

	public void dragdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<Drag>());
	}

	public void thermameter_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		// (0.53, 1.61) is the point the thermometer hint loops to.
		iTween.MoveTo(GameObject.Find("Thermameter"), iTween.Hash("x", 0.53f, "y", 1.61f));
		StartCoroutine(thermameter_wait());
	}

	/// <summary>
	/// Timing after the drop: the thermometer stays 1.5 s and leaves, and the mask arrives 0.5 s
	/// later with its hint shown at once.
	/// </summary>
	IEnumerator thermameter_wait()
	{
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("Thermameter"), iTween.Hash("x", 10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Mask"), iTween.Hash("x", 0f, "y", -3.6f));
		drag(GameObject.Find("Mask"));
		Scalebuttoneffect(GameObject.Find("Mask"));
		GameObject.Find("Mask_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find("Mask_Indication"), iTween.Hash("x", 0.03f, "y", 0.53f, "looptype", iTween.LoopType.loop));
	}

	public void mask_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Mask"), iTween.Hash("x", 0.03f, "y", 0.53f));
		StartCoroutine(mask_wait());
	}

	IEnumerator mask_wait()
	{
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("Mask"), iTween.Hash("x", 10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Heart_Checker"), iTween.Hash("x", 0f, "y", -3.6f));
		drag(GameObject.Find("Heart_Checker"));
		Scalebuttoneffect(GameObject.Find("Heart_Checker"));
		// The heart checker's hint is its target itself; Drag destroys it on the hit.
		GameObject.Find("Heart_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}

	/// <summary>
	/// Unlike the other handlers, this one does not move the checker; it only plays the sound and
	/// starts the wait.
	/// </summary>
	public void heart_checker_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		StartCoroutine(heart_checker_wait());
	}

	IEnumerator heart_checker_wait()
	{
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("Heart_Checker"), iTween.Hash("x", 10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", 0f, "y", -3.6f));
		drag(GameObject.Find("Injection"));
		Scalebuttoneffect(GameObject.Find("Injection"));
		GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		// The hint's target is Injection_Bg's position as read at this moment, so the loop does
		// not follow any later move of Injection_Bg.
		iTween.MoveTo(GameObject.Find("Injection_Indication1"), iTween.Hash("x", GameObject.Find("Injection_Bg").transform.position.x, "y", GameObject.Find("Injection_Bg").transform.position.y, "looptype", iTween.LoopType.loop));
	}

	public void injection_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", GameObject.Find("Injection_Bg").transform.position.x, "y", GameObject.Find("Injection_Bg").transform.position.y));
		StartCoroutine(injection_wait());
	}

	/// <summary>
	/// The injection is not sent away. It stays at Injection_Bg, and the filler is brought in one
	/// second after the drop.
	/// </summary>
	IEnumerator injection_wait()
	{
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("Injection_Filler"), iTween.Hash("x", 0f, "y", -3.6f));
		drag(GameObject.Find("Injection_Filler"));
		Scalebuttoneffect(GameObject.Find("Injection_Filler"));
		GameObject.Find("Filler_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find("Filler_Indication"), iTween.Hash("x", GameObject.Find("Injection_Bg").transform.position.x, "y", GameObject.Find("Injection_Bg").transform.position.y, "looptype", iTween.LoopType.loop));
	}

	public void injection_filler_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Injection_Filler"), iTween.Hash("x", GameObject.Find("Injection_Bg").transform.position.x, "y", GameObject.Find("Injection_Bg").transform.position.y));
		// The filled syringe is taken to the hand next, so the stand is no target any more.
		GameObject.Find("Injection_Bg").GetComponent<BoxCollider>().enabled = false;
		StartCoroutine(injection_filler_wait());
	}

	IEnumerator injection_filler_wait()
	{
		// The filler stays 1.5 s and leaves. Half a second later the injection gets Drag and the
		// pulse again, this time for the hand.
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("Injection_Filler"), iTween.Hash("x", 10f));
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("Injection"));
		Scalebuttoneffect(GameObject.Find("Injection"));
		// Switches Drag to the third injection hint.
		FindObjectOfType<Drag>().i = 1;
		// Hand_Collider is enabled only here, so the hand becomes a target only after the syringe
		// is filled.
		GameObject.Find("Hand_Collider").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Injection_Indication3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find("Injection_Indication3"), iTween.Hash("x", GameObject.Find("Hand_Collider").transform.position.x, "y", GameObject.Find("Hand_Collider").transform.position.y, "looptype", iTween.LoopType.loop));
	}

	public void injection_drag_again()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", GameObject.Find("Hand_Collider").transform.position.x, "y", GameObject.Find("Hand_Collider").transform.position.y));
		StartCoroutine(injection_again_wait());
	}

	/// <summary>
	/// The injection leaves 1.5 s after it reaches the hand, and Next_Button arrives at (2.64,
	/// 3.03) 0.5 s after that.
	/// </summary>
	IEnumerator injection_again_wait()
	{
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", 10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x", 2.64f, "y", 3.03f));
	}

	/// <summary>
	/// The 0.3 s wait lets the click sound start before the scene changes.
	/// </summary>
	IEnumerator next_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(Application.loadedLevel + 1);
	}
}

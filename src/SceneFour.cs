/*
 * Runs a chest-surgery sequence one step at a time. Each step moves a tool into view, makes it
 * draggable with Drag1 and pulsing with ScaleBtnEffect, and shows a looping indication sprite; the
 * tool's drop or button handler then plays the action and starts a coroutine that stages the next
 * tool. Some steps advance only when Update sees a counter (inj, mark, cuts, vein) reach its
 * target, or a chest sprite's alpha fall to zero, and each such check is guarded by a one-shot
 * bool. The chain runs injection, first liquid, cotton, marker, blade, two openers, spreading
 * presses, two scissor cuts, heart swap, veins, current tool, closing presses, needle, second
 * liquid, second cotton and bandage; next_btn then loads build index 8. Scene objects are looked
 * up by name with GameObject.Find on every use, so a renamed or inactive object breaks the step
 * that needs it.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SceneFour : MonoBehaviour {

public GameObject d1;
public GameObject d2;
public GameObject d3;
public GameObject d4;
public GameObject d5;
public GameObject d6;
public GameObject d7;
public GameObject d8;
public GameObject d9;
public GameObject d10;
public GameObject d11;

public GameObject m_ind;
public GameObject blade_ind;
/// <summary>
/// depth, col, blade_ind, cut_depth, cut_col and arrows are switched on with SetActive(true) in the
/// coroutines, so they are held as fields: GameObject.Find only returns active objects and could
/// not reach them.
/// </summary>
public GameObject depth;
public GameObject col;

public GameObject cut_depth;
public GameObject cut_col;

public GameObject cut_d1;
public GameObject cut_d2;
public GameObject cut_d3;
public GameObject cut_d4;
public GameObject cut_d5;
public GameObject cut_d6;
public GameObject cut_d7;
public GameObject cut_d8;
public GameObject cut_d9;
public GameObject cut_d10;
public GameObject cut_d11;

/// <summary>
/// Played together with Winning_Sound once the bandage has finished.
/// </summary>
public GameObject w_particles;
public GameObject arrows;

/// <summary>
/// One-shot guards for the Update checks. Each is set the first frame its condition holds, so its
/// coroutine starts once even though the condition stays true on later frames.
/// </summary>
bool mark_helper;
bool inj_helper;
bool cotton_helper;
bool cotton2_helper;
bool blade_helper;
/// <summary>
/// Runs as a coroutine so it can wait. It waits 0.5 s, jumps the Injection to its tray spot, and
/// makes it draggable. After a further 0.5 s, once the jump has landed, it shows
/// Injection_Indication.
/// </summary>
IEnumerator Start(){
	GameManager.Instance.scene = 1;
	yield return new WaitForSeconds(0.5f);
	// DOJump arguments are target, jump power 2, one jump, 0.5 s duration and no snapping; every
	// DOJump in this class uses the same shape.
	GameObject.Find("Injection").transform.DOJump(new Vector2(-0.04f, -3.82f),2,1,0.5f,false);
	drag(GameObject.Find("Injection"));
	Scalebuttoneffect(GameObject.Find("Injection"));
	yield return new WaitForSeconds(0.5f);
	GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	// With looptype loop, iTween restarts from the start position each cycle, so the indication
	// keeps sliding from where it sits to the drop spot.
	iTween.MoveTo(GameObject.Find("Injection_Indication"),iTween.Hash("x",0.9198155f,"y",1.759942f,"looptype",iTween.LoopType.loop));
	}
/// <summary>
/// Each call adds another ScaleBtnEffect, so calling it twice on one object leaves two on it.
/// </summary>
public void Scalebuttoneffect(GameObject Givenobject)
	{
		Givenobject.AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Removes one ScaleBtnEffect and stops every iTween on the object, including looping ones. It
	/// then tweens the scale back to 1 so the object is not left mid-pulse.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(Givenobject);
		iTween.ScaleTo(Givenobject,iTween.Hash("x",1f,"y",1f));
	}
/// <summary>
/// Adds a Drag1, which is what makes an object draggable here; dragdestroy removes the first Drag1
/// that GetComponent finds. The Update branches call dragdestroy before flying a tool off to x 10,
/// so it cannot be dragged back.
/// </summary>
public void drag(GameObject Givenobject)
	{
		Givenobject.AddComponent<Drag1>();
	}
	public void dragdestroy(GameObject Givenobject)
	{
		Destroy(Givenobject.GetComponent<Drag1>());
	}
/// <summary>
/// Starts at 6 and is only ever written by injection_btn, which sets it to 0; any other value just
/// means the injection is not finished.
/// </summary>
int inj = 6;
[HideInInspector]
public int mark;
[HideInInspector]
public int cuts;
[HideInInspector]
public int vein;
bool vein_helper;
/// <summary>
/// Polls every frame. Each branch is independent and fires once, so several can fire in the same
/// frame.
/// </summary>
void Update () {
	if(!mark_helper && mark == 11)
	{
		mark_helper = true;
		dragdestroy(GameObject.Find("Marker"));
		iTween.MoveTo(GameObject.Find("Marker"),iTween.Hash("x", 10f));
		StartCoroutine(mark_wait());
	}
	if(!inj_helper && inj == 0)
	{
		inj_helper = true;
		StartCoroutine(inj_wait());
	}
	// This branch checks Liquid1_Chest's alpha every frame from the start, and nothing in this
	// class lowers that alpha. It fires on the first frame the alpha is at or below zero.
	if(!cotton_helper)
	{
		if(GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color.a <=0)
		{
			cotton_helper = true;
			dragdestroy(GameObject.Find("Cotton"));
			iTween.MoveTo(GameObject.Find("Cotton"),iTween.Hash("x", 10f));
			StartCoroutine(cotton_wait());
		}
	}
	if(!cotton2_helper)
	{
		if(GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color.a <=0)
		{
			cotton2_helper = true;
			dragdestroy(GameObject.Find("Cotton2"));
			iTween.MoveTo(GameObject.Find("Cotton2"),iTween.Hash("x", 10f));
			StartCoroutine(cotton2_wait());
		}
	}
	if(!blade_helper && cuts == 11)
	{
		blade_helper = true;
		dragdestroy(GameObject.Find("Blade"));
		// Hides the Marks sprite that cotton_wait showed, now that all the cuts are counted.
		GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("Blade"),iTween.Hash("x", 10f));
		StartCoroutine(blade_wait());
	}
	if(!vein_helper && vein == 3)
	{
		vein_helper = true;
		StartCoroutine(vein_wait());
	}
}
/// <summary>
/// After 1 s, hides the vein board and its three main veins, returns the camera zoom, and stages
/// the current tool with its indication and collider.
/// </summary>
IEnumerator vein_wait()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("Main_Red_Vein").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("Main_Green_Vein").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("Main_Blue_Vein").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// Assigns 1.0 outright instead of subtracting, so the view returns to 1.0 wherever
		// camera_zoom left it.
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1.0f;
		iTween.MoveTo(GameObject.Find("Current_Tool"),iTween.Hash("x", 2.26f,"y",-4.03f));
		drag(GameObject.Find("Current_Tool"));
		GameObject.Find("Current_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Current_Indication"),iTween.Hash("x",-0.16f,"y",0.78f,"looptype",iTween.LoopType.loop));
		GameObject.Find("Current_Collider").GetComponent<BoxCollider>().enabled = true;
	}
/// <summary>
/// Brings Bandage1 in, then after 0.5 s, once it has arrived, makes it draggable and shows its
/// indication.
/// </summary>
IEnumerator cotton2_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("x", 0.09f, "y",-3.79f));
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("Bandage1"));
		Scalebuttoneffect(GameObject.Find("Bandage1"));
		GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Bandage_Indication"),iTween.Hash("x",-0.1735057f,"y",1.684874f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Stages Opener1 half a second after cutting ends. Opener2 follows only after Opener1 is
	/// dropped.
	/// </summary>
	IEnumerator blade_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x", 1.32763f, "y",-3.923385f));
		drag(GameObject.Find("Opener1"));
		Scalebuttoneffect(GameObject.Find("Opener1"));
		GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Opener_Indication"),iTween.Hash("x",-0.09f,"y",1.7f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Marking is done, so after 0.5 s the blade jumps in. Half a second later the cut guides and
	/// the Cut sprite appear, and blade_ind starts looping.
	/// </summary>
	IEnumerator mark_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Blade").transform.DOJump(new Vector2(0.37f,-3.74f),2,1,0.5f,false);
		drag(GameObject.Find("Blade"));
		Scalebuttoneffect(GameObject.Find("Blade"));
		yield return new WaitForSeconds(0.5f);
		cut_col.SetActive(true);
		cut_depth.SetActive(true);
		blade_ind.SetActive(true);
		GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(blade_ind,iTween.Hash("x",-0.22f,"y",2.14f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Starts with no delay: the depth and colour guides, the Marks sprite and the arrows show at
	/// once while the marker jumps in. The final wait has nothing after it.
	/// </summary>
	IEnumerator cotton_wait()
	{
		depth.SetActive(true);
		col.SetActive(true);
		GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("Marker").transform.DOJump(new Vector2(-0.16f,-3.87f),2,1,0.5f,false);
		drag(GameObject.Find("Marker"));
		Scalebuttoneffect(GameObject.Find("Marker"));
		arrows.SetActive(true);
		yield return new WaitForSeconds(0.5f);
	}
	/// <summary>
	/// Sends the used injection off, then brings Liquid1 in. Each 0.5 s gap lets the previous tween
	/// finish before the next starts.
	/// </summary>
	IEnumerator inj_wait()
	{
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x", 10f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Liquid1").transform.DOJump(new Vector2(-0.08f,-3.66f),2,1,0.5f,false);
		drag(GameObject.Find("Liquid1"));
		Scalebuttoneffect(GameObject.Find("Liquid1"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Liquid1_Indication"),iTween.Hash("x",-0.2065691f,"y",2.305745f,"looptype",iTween.LoopType.loop));
	}
/// <summary>
/// Puts the injection in place and angles it. i_wait enables its button only 0.5 s later, so the
/// button cannot be pressed while the tool is still travelling.
/// </summary>
public void injection_drag(){
	GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
	iTween.MoveTo(GameObject.Find("Injection"),iTween.Hash("x",1.308875f,"y",2.244246f));
	iTween.RotateTo(GameObject.Find("Injection"),iTween.Hash("z",124.849f));
	StartCoroutine(i_wait());
}
IEnumerator i_wait()
{
	yield return new WaitForSeconds(0.5f);
	GameObject.Find("Injection").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled = true;
}
/// <summary>
/// Disables the button and hides its arrow first, so a second press cannot restart the step. After
/// the 2.5 s animation it sets inj to 0, which Update picks up on the next frame.
/// </summary>
IEnumerator injection_btn(){
	GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
	GameObject.Find("Injection").GetComponent<tk2dButton>().enabled = false;
	GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled = false;
	GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
	GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play("Injection_Losing1");
	yield return new WaitForSeconds(2.5f);
	inj = 0;
}
public void liquid1_drag(){
	GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
	iTween.MoveTo(GameObject.Find("Liquid1"),iTween.Hash("x",0.8089832f,"y",2.709924f));
	iTween.RotateTo(GameObject.Find("Liquid1"),iTween.Hash("z",96.25101f));
	StartCoroutine(liquid1_wait());
}
/// <summary>
/// Pours for 2.5 s while Liquid1_Chest scales to 1 over 5 s, so the chest keeps growing after the
/// particles and sound stop. Then the bottle and cap leave and Cotton is staged.
/// </summary>
IEnumerator liquid1_wait(){
	GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Play();
	GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Play();
	iTween.ScaleTo(GameObject.Find("Liquid1_Chest"),iTween.Hash("x",1f,"y",1f,"time",5f));
	yield return new WaitForSeconds(2.5f);
	GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Stop();
	GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Stop();
	yield return new WaitForSeconds(0.5f);
	iTween.MoveTo(GameObject.Find("Liquid1"),iTween.Hash("x",10f));
	iTween.MoveTo(GameObject.Find("Liquid1_cap"),iTween.Hash("x",10f));
	yield return new WaitForSeconds(0.5f);
	iTween.MoveTo(GameObject.Find("Cotton"),iTween.Hash("x",-0.71f,"y",-3.59f));
	drag(GameObject.Find("Cotton"));
	Scalebuttoneffect(GameObject.Find("Cotton"));
	yield return new WaitForSeconds(0.5f);
	GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	iTween.MoveTo(GameObject.Find("Cotton_Indication"),iTween.Hash("x",-0.22f,"y",2.38f,"looptype",iTween.LoopType.loop));
}
/// <summary>
/// Opener2 is moved to its tray spot here and again 0.5 s later in opener1_wait; only the second
/// move comes with drag and pulse.
/// </summary>
public void opener1_drag(){
	GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
	iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.4f,"y",0.92f));
	StartCoroutine(opener1_wait());
	iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x", 0.13f, "y",-3.923385f));
}
IEnumerator opener1_wait(){
	yield return new WaitForSeconds(0.5f);
	iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x", 0.13f, "y",-3.923385f));
	drag(GameObject.Find("Opener2"));
	Scalebuttoneffect(GameObject.Find("Opener2"));
}

/// <summary>
/// Once both openers are placed, shows Animation_Indication, plays every DOTween tagged "an", and
/// turns on Animation_button together with its collider.
/// </summary>
public void opener2_drag(){
	GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
	iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-0.95f,"y",0.92f));
	GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	DOTween.Play("an");
	GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = true;
}
	/// <summary>
	/// Counts presses of Animation_button and is shared by anim_btn and anim_btn1; current_wait
	/// resets it to 0 before anim_btn1 takes over.
	/// </summary>
	int anim;
	/// <summary>
	/// Each press spreads the openers wider and swaps the chest sprite. Opener1 goes to x 1.55,
	/// 1.88, 2.24, 2.53 and Opener2 to x -1.1, -1.41, -1.83, -2.05, with sprites chest-1 to
	/// chest-4. With "speed", each tween's duration grows with its distance.
	/// </summary>
	void anim_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		if(anim == 0)
		{
			// Only the first press pauses the "an" hint tweens and hides the hint and the Cut
			// sprite.
			DOTween.Pause("an");
			GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x", 1.55f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x", -1.1f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-1");
		}
		if(anim == 1)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x", 1.88f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x", -1.41f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-2");
		}
		if(anim == 2)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",2.24f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.83f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-3");
		}
		if(anim == 3)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",2.53f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-2.05f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-4");
			// The fourth press turns off the button and its collider, so anim stops at 4 and no
			// later press reaches these branches.
			GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = false;
			iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",0.1297063f,"y", -3.86f));
			drag(GameObject.Find("Scissor"));
			Scalebuttoneffect(GameObject.Find("Scissor"));
			// Enabling Vein1's collider makes it the target of the first scissor cut.
			GameObject.Find("Vein1").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Scissor_Indication2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("Scissor_Indication2"),iTween.Hash("x",-0.9269508f,"y",0.4566121f,"looptype",iTween.LoopType.loop));
		}
		anim++;
	}
	/// <summary>
	/// Places the scissor at the first vein and starts the snip.
	/// </summary>
	public void scissor1_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",0.23f,"y",-0.55f));
		StartCoroutine(scissor1_wait());
	}
	/// <summary>
	/// A snip is scesor-2 shown for 0.3 s with Scissor_Sound, then back to scesor-1. The scissor
	/// then returns to the tray, is made draggable again, and Vein2's collider opens for the second
	/// cut.
	/// </summary>
	IEnumerator scissor1_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Scissor_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
		GameObject.Find("Scissor_Sound").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x", 0.1297063f,"y",-3.804967f));
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("Scissor"));
		Scalebuttoneffect(GameObject.Find("Scissor"));
		// Writes s on the Drag1 that drag() has just added to the scissor.
		GameObject.Find("Scissor").GetComponent<Drag1>().s = 1;
		GameObject.Find("Vein2").GetComponent<BoxCollider>().enabled = true;
	yield return new WaitForSeconds(0.5f);
		GameObject.Find("Scissor_Indication1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Scissor_Indication1"),iTween.Hash("x",0.7784072f,"y",0.6806328f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Same as scissor1_drag but at the second vein, rotated to -76 degrees.
	/// </summary>
	public void scissor2_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",0.562f,"y",-0.467f));
		iTween.RotateTo(GameObject.Find("Scissor"),iTween.Hash("z",-76f));
		StartCoroutine(scissor2_wait());
	}
	/// <summary>
	/// After the snip the scissor leaves. The "heart" tweens are paused and Old_Heart's scale is
	/// set to one, so it is dragged at a fixed size rather than mid-beat.
	/// </summary>
	IEnumerator scissor2_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Scissor_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
		GameObject.Find("Scissor_Sound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Scissor"),iTween.Hash("x",10f));
		DOTween.Pause("heart");
		GameObject.Find("Old_Heart").transform.localScale = Vector2.one;
		drag(GameObject.Find("Old_Heart"));
		GameObject.Find("Heart_Indication1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Heart_Indication1"),iTween.Hash("x",-0.4511945f,"y",-3.631367f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Drops the old heart toward the tray at half scale.
	/// </summary>
	public void old_heart_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Old_Heart"),iTween.Hash("x",-0.05f,"y",-3.73f));
		iTween.ScaleTo(GameObject.Find("Old_Heart"),iTween.Hash("x",0.5f,"y",0.5f));
		StartCoroutine(old_wait());
	}
	/// <summary>
	/// After 1 s the old heart leaves; Heart_Box and New_Heart come in, and after another 0.5 s
	/// New_Heart becomes draggable.
	/// </summary>
	IEnumerator old_wait()
	{
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("Old_Heart"),iTween.Hash("x",10f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Heart_Box"),iTween.Hash("x",0.02f,"y",-3.64f));
		iTween.MoveTo(GameObject.Find("New_Heart"),iTween.Hash("x",-0.12f,"y",-2.97f));
		yield return new WaitForSeconds(0.5f);
		drag(GameObject.Find("New_Heart"));
		GameObject.Find("New_Heart_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("New_Heart_Indication"),iTween.Hash("x",-0.1644857f,"y",0.6239989f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Sorting order 6 draws the new heart above sprites with a lower order. Heart_Box leaves at
	/// the same time.
	/// </summary>
	public void new_heart_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("New_Heart"),iTween.Hash("x",0.1702652f,"y",1.143213f));
		iTween.ScaleTo(GameObject.Find("New_Heart"),iTween.Hash("x",1f,"y",1f));
		GameObject.Find("New_Heart").GetComponent<tk2dSprite>().SortingOrder = 6;
		iTween.MoveTo(GameObject.Find("Heart_Box"),iTween.Hash("x",10f));
		StartCoroutine(new_heart_wait());
	}
	/// <summary>
	/// Starts camera_zoom without waiting for it, so the zoom runs during the second 1 s wait. The
	/// loop uses childCount, so every child of Wain_Bg is shown and given an active collider,
	/// whatever their number.
	/// </summary>
	IEnumerator new_heart_wait()
	{	
		yield return new WaitForSeconds(1f);
		GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		StartCoroutine(camera_zoom());
		yield return new WaitForSeconds(1f);
		for(int i = 0; i < GameObject.Find("Wain_Bg").transform.childCount; i++)
		{
			GameObject.Find("Wain_Bg").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("Wain_Bg").transform.GetChild(i).GetComponent<BoxCollider>().enabled = true;
		}
		drag(GameObject.Find("New_Vein1"));
		drag(GameObject.Find("New_Vein2"));
		drag(GameObject.Find("New_Vein3"));
	}
	/// <summary>
	/// Turns on a lightning effect on Tool1; current_wait destroys that component 2 s later.
	/// </summary>
	public void current_drag()
	{
		GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Current_Tool"),iTween.Hash("x",1.21f,"y",-1.67f));
		GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>().enabled = true;
		StartCoroutine(current_wait());
		
	}
	/// <summary>
	/// Re-arms the same Animation_button for closing. Its ActionDown is set to "anim_btn1", and
	/// anim is reset to 0 so the closing sequence starts at its first stage.
	/// </summary>
	IEnumerator current_wait()
	{
		yield return new WaitForSeconds(2f);
		Destroy(GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>());
		yield return new WaitForSeconds(0.5f);
		DOTween.Play("new_heart");
		iTween.MoveTo(GameObject.Find("Current_Tool"),iTween.Hash("x",10f));
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().ActionDown = "anim_btn1";
		GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		DOTween.Play("an");
		anim = 0;
	}
	/// <summary>
	/// Reverses the spreading, from chest-3 through chest-0, with openers at x 2.2, 1.86, 1.54,
	/// 1.39 and -1.77, -1.37, -1.07, -0.94. It is a coroutine because the last stage waits between
	/// sending the openers off and staging the needle.
	/// </summary>
	IEnumerator anim_btn1()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		if(anim == 0)
		{
			DOTween.Pause("an");
			GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x", 2.2f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x", -1.77f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-3");
		}
		if(anim == 1)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x", 1.86f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x", -1.37f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-2");
		}
		if(anim == 2)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.54f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-1.07f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-1");
		}
		if(anim == 3)
		{
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",1.39f,"speed",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-0.94f,"speed",10f));
			GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("chest-0");
			// Shows the Cut sprite again, which the first opening press hid.
			GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = false;
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Opener1"),iTween.Hash("x",10f));
			iTween.MoveTo(GameObject.Find("Opener2"),iTween.Hash("x",-10f));
			yield return new WaitForSeconds(0.5f);
			iTween.MoveTo(GameObject.Find("Needle"),iTween.Hash("x", -0.05f,"y",-3.7f));
			yield return new WaitForSeconds(0.5f);
			drag(GameObject.Find("Needle"));
			Scalebuttoneffect(GameObject.Find("Needle"));
			GameObject.Find("Needle_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("Needle_Indication"),iTween.Hash("x",-0.24f,"y",0.92f,"looptype",iTween.LoopType.loop));
			// Enabling Cut_Again_Collider1 gives the needle its target.
			GameObject.Find("Cut_Again_Collider1").GetComponent<BoxCollider>().enabled = true;
		}
		anim++;
	}
	 /// <summary>
	 /// 80 steps of 0.005 raise ZoomFactor by 0.4 in total. Each step waits at least 0.01 s and at
	 /// least one frame, so the zoom takes about 0.8 s or longer at low frame rates.
	 /// </summary>
	 IEnumerator camera_zoom()
	{	
		for (int i=80; i>0; i--)
			{
			yield return new WaitForSeconds(0.01f);
			GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor += 0.005f;
		}
	}
	/// <summary>
	/// Unlike the other drop handlers, this plays no sound and moves nothing; it only stages
	/// Liquid2 after 0.5 s.
	/// </summary>
	public void needle_drag() {
		StartCoroutine(needle_wait());
	}
	IEnumerator needle_wait()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Liquid2").transform.DOJump(new Vector2(-0.08f,-3.66f),2,1,0.5f,false);
		drag(GameObject.Find("Liquid2"));
		Scalebuttoneffect(GameObject.Find("Liquid2"));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Liquid2_Indication"),iTween.Hash("x",-0.2065691f,"y",2.305745f,"looptype",iTween.LoopType.loop));
	}
	/// <summary>
	/// Mirrors liquid1_drag, using the same position and angle.
	/// </summary>
	public void liquid2_drag(){
	GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
	iTween.MoveTo(GameObject.Find("Liquid2"),iTween.Hash("x",0.8089832f,"y",2.709924f));
	iTween.RotateTo(GameObject.Find("Liquid2"),iTween.Hash("z",96.25101f));
	StartCoroutine(liquid2_wait());
}
/// <summary>
/// Same timing as liquid1_wait. It ends by staging Cotton2, whose Liquid2_Chest alpha check in
/// Update then completes the step.
/// </summary>
IEnumerator liquid2_wait(){
	GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Play();
	GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Play();
	iTween.ScaleTo(GameObject.Find("Liquid2_Chest"),iTween.Hash("x",1f,"y",1f,"time",5f));
	yield return new WaitForSeconds(2.5f);
	GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Stop();
	GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Stop();
	yield return new WaitForSeconds(0.5f);
	iTween.MoveTo(GameObject.Find("Liquid2"),iTween.Hash("x",10f));
	iTween.MoveTo(GameObject.Find("Liquid2_cap"),iTween.Hash("x",10f));
	yield return new WaitForSeconds(0.5f);
	iTween.MoveTo(GameObject.Find("Cotton2"),iTween.Hash("x",-0.71f,"y",-3.59f));
	drag(GameObject.Find("Cotton2"));
	Scalebuttoneffect(GameObject.Find("Cotton2"));
	yield return new WaitForSeconds(0.5f);
	GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	iTween.MoveTo(GameObject.Find("Cotton2_Indication"),iTween.Hash("x",-0.22f,"y",2.38f,"looptype",iTween.LoopType.loop));
}
/// <summary>
/// Places Bandage1 at the top of the wound before it unrolls.
/// </summary>
public void bandage_drag(){
	GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
	iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("x",0.28f,"y",2.87f));
	StartCoroutine(bandage_wait());
}
/// <summary>
/// Bandage1 slides down to y -1.62 while Bandage scales to 1 in y, both over 3 s, so the strip
/// grows behind it. The 3.5 s wait covers both tweens before the win sound, particles and
/// Next_Button appear.
/// </summary>
IEnumerator bandage_wait(){
	yield return new WaitForSeconds(0.5f);
	iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("y",-1.62f,"time",3f));
	iTween.ScaleTo(GameObject.Find("Bandage"),iTween.Hash("y",1f,"time",3f));
	GameObject.Find("Bandage_Sound").GetComponent<AudioSource>().Play();
	yield return new WaitForSeconds(3.5f);
	iTween.MoveTo(GameObject.Find("Bandage1"),iTween.Hash("x",10f));
	GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
	w_particles.GetComponent<ParticleSystem>().Play();
	iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("x",2.62f,"y",2.96f));
}
/// <summary>
/// The 0.3 s wait lets the button sound start before LoadLevel(8) replaces this scene with the one
/// at build index 8.
/// </summary>
IEnumerator next_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(8);
	}
}

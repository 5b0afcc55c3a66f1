/*
 * Runs a tap-and-drag surgery sequence as a chain of stages, each revealing the next tool,
 * starting its pointer indicator and making it draggable. Stages advance three ways: public drag
 * handlers that start a coroutine, public counters that Update watches until they reach a
 * threshold, and coroutines that other components call by name, such as injection_btn, anim_btn
 * and next_btn. Update uses one-shot bool latches so each threshold reaction runs once even though
 * it is checked every frame. The anim counter is shared between anim_btn and anim_btn1, so every
 * hand-off to anim_btn1 resets it to 0. The bandage stage ends the scene with the win sound,
 * particles and the next button.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Scene6 : MonoBehaviour {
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
	/// Particle system played once the bandage finishes, together with the winning sound.
	/// </summary>
	public GameObject w_particles;
	public GameObject arrows;

	/// <summary>
	/// One-shot latches for Update. Each is set before its stage's work starts, so a counter or
	/// alpha that stays at its threshold does not restart the same coroutine on every later frame.
	/// </summary>
	bool mark_helper;
	bool inj_helper,cotton_helper, cotton2_helper, blade_helper;
	/// <summary>
	/// Starts at 6, so Update's inj == 0 test is false until injection_btn sets it to 0 after the
	/// injection animation.
	/// </summary>
	int inj = 6;
	[HideInInspector]
	public int mark;
	[HideInInspector]
	public int cuts;

	[HideInInspector]
	public int vein;
	bool vein_helper;
	[HideInInspector]
	public int pore;

	bool pore_helper;
	/// <summary>
	/// Step index for anim_btn and anim_btn1. Values 0 to 3 select a stage, and the handler
	/// increments it after the stage, so presses past the fourth only play the button sound.
	/// </summary>
	int anim;
	[HideInInspector]
	public int tube;

	/// <summary>
	/// As a coroutine, Start can wait between steps. The injection slides in after half a second
	/// and its indicator appears half a second later.
	/// </summary>
	IEnumerator Start(){
		GameManager.Instance.scene = 1;
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x" , (float)-0.04, "y" , (float)-3.82));
		drag(GameObject.Find("Injection"));
		Scalebuttoneffect (GameObject.Find ("Injection"));
		yield return new WaitForSeconds (.5f);
		// An alpha of 1 makes the indicator visible. The looping MoveTo then keeps replaying its
		// slide toward the target, which gives the pointer its repeating motion.
		GameObject.Find("Injection_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Injection_Indication"),iTween.Hash("x" , (float)0.5210897, "y" , (float)0.8000596, "looptype" , iTween.LoopType.loop));
	}

	public void Scalebuttoneffect(GameObject Givenobject){

		Givenobject.AddComponent<ScaleBtnEffect> ();
	}

	/// <summary>
	/// iTween.Stop ends every iTween running on the object, including any scale pulse, so the
	/// ScaleTo that follows can settle it back at scale 1.
	/// </summary>
	public void Scalebuttoneffectdestroy(GameObject Givenobject){

		Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
		iTween.Stop (Givenobject);
		iTween.ScaleTo (Givenobject, iTween.Hash ("x", 1f, "y", 1f));
	}


	/// <summary>
	/// Adds a fresh Drag3 each time. dragdestroy removes the component that GetComponent returns,
	/// which is the first Drag3 on the object.
	/// </summary>
	public void drag(GameObject Givenobject){
		Givenobject.AddComponent<Drag3> ();
	}
	public void dragdestroy(GameObject Givenobject){
		Destroy(Givenobject.GetComponent<Drag3>());
	}

	/// <summary>
	/// Polls the stage counters and the two chest-liquid alphas every frame. Each block first
	/// checks its latch, so it runs once.
	/// </summary>
	void Update(){
		// Laser done: stop dragging, silence its sound and send it to x 10, then laser_wait brings
		// in the tube.
		if (!pore_helper && pore == 4) {
			pore_helper = true;
			dragdestroy (GameObject.Find ("Laser"));
			GameObject.Find ("Laser_Sound").GetComponent<AudioSource>().Stop();
			iTween.MoveTo (GameObject.Find ("Laser"), iTween.Hash ("x", (float)10));
			StartCoroutine (laser_wait ());
		}

		// Marker done: the marker is cleared and mark_wait brings in the blade.
		if (!mark_helper && mark == 11) {
			mark_helper = true;
			dragdestroy (GameObject.Find ("Marker"));
			iTween.MoveTo (GameObject.Find ("Marker"), iTween.Hash ("x", (float)10));
			StartCoroutine (mark_wait ());
		}

		// Becomes true once injection_btn has finished its 2.5 second wait and set inj to 0.
		if(!inj_helper && inj == 0){

			inj_helper = true;
			StartCoroutine (inj_wait());
		}
		// Fires when Liquid1_Chest's alpha is at or below zero. GameObject.Find runs every frame
		// until then.
		if(!cotton_helper){
			if (GameObject.Find ("Liquid1_Chest").GetComponent<tk2dSprite>().color.a <=0) {
				cotton_helper = true;
				dragdestroy (GameObject.Find ("Cotton"));
				iTween.MoveTo (GameObject.Find ("Cotton"), iTween.Hash ("x", (float)10));
				StartCoroutine (cotton_wait());
			}
		}
		// Same test for the second chest liquid. When it passes, the second cotton is removed and
		// the bandage stage starts.
		if(!cotton2_helper){
			if (GameObject.Find ("Liquid2_Chest").GetComponent<tk2dSprite> ().color.a <= 0) {
				cotton2_helper = true;
				dragdestroy (GameObject.Find ("Cotton2"));
				iTween.MoveTo (GameObject.Find ("Cotton2"), iTween.Hash ("x", (float)10));
				StartCoroutine (cotton2_wait ());
			}
		}
		// After 11 cuts the Marks sprite is hidden (alpha 0), the blade is cleared, and blade_wait
		// brings in the first opener.
		if (!blade_helper && cuts == 11) {
			blade_helper = true;
			dragdestroy (GameObject.Find ("Blade"));

			GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			iTween.MoveTo (GameObject.Find ("Blade"), iTween.Hash ("x", (float)10));
			StartCoroutine (blade_wait ());
		}
		// Hides the vein background and the three main veins, then resets the camera zoom to 1.
		// That undoes the 0.4 increase camera_zoom applied when the veins were shown.
		if(!vein_helper && vein == 3){
			vein_helper = true;
			GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find ("Main_Red_Vein").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("Main_Green_Vein").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("Main_Blue_Vein").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

			GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1;
			iTween.MoveTo (GameObject.Find ("Current_Tool"), iTween.Hash ("x", (float)2.26, "y", (float)-4.03));
			drag(GameObject.Find("Current_Tool"));
			GameObject.Find ("Current_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("Current_Indication"),iTween.Hash("x" , (float)-0.16, "y" , (float)0.78, "looptype" , iTween.LoopType.loop));
			// Enabling the collider here means the current tool's drop target only exists after
			// all three veins are placed.
			GameObject.Find ("Current_Collider").GetComponent<BoxCollider> ().enabled = true;
		}



	}
	/// <summary>
	/// Runs half a second after the laser is cleared: shows the tube indicator and makes the tube
	/// draggable for the four tube_wait passes.
	/// </summary>
	IEnumerator laser_wait(){
		yield return new WaitForSeconds (.5f);
		GameObject.Find("Tube_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Tube_Indication"),iTween.Hash("x" , (float)1.24, "y" , (float)0.59, "looptype" , iTween.LoopType.loop));
		drag(GameObject.Find("Tube"));
		Scalebuttoneffect (GameObject.Find ("Tube"));
	}

	/// <summary>
	/// The bandage slides in, and half a second later, about when that move should have finished,
	/// it becomes draggable and its indicator starts.
	/// </summary>
	IEnumerator cotton2_wait(){
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash ("x", (float).09, "y", (float)-3.79));
		yield return new WaitForSeconds (.5f);
		drag (GameObject.Find ("Bandage1"));
		Scalebuttoneffect (GameObject.Find ("Bandage1"));
		GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo (GameObject.Find ("Bandage_Indication"), iTween.Hash ("x", (float)-0.07, "y", (float)1.33, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Brings in Opener1 after the blade stage. Opener2 only follows after Opener1 is dropped.
	/// </summary>
	IEnumerator blade_wait(){
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", (float).54, "y", (float)-3.923385));
		drag (GameObject.Find ("Opener1"));
		Scalebuttoneffect (GameObject.Find ("Opener1"));

		GameObject.Find ("Opener_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo (GameObject.Find ("Opener_Indication"), iTween.Hash ("x", (float)-0.1, "y", (float)-0.55, "looptype", iTween.LoopType.loop));
	}
		
	/// <summary>
	/// Brings in the blade, then after another half second enables the cut objects and indicator
	/// and shows the Cut sprite at full alpha, so cutting starts with the guide visible.
	/// </summary>
	IEnumerator mark_wait(){
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Blade"), iTween.Hash ("x", (float).37, "y", (float)-4.11));
		drag (GameObject.Find ("Blade"));
		Scalebuttoneffect (GameObject.Find ("Blade"));
		yield return new WaitForSeconds (.5f);
		cut_col.SetActive (true);
		cut_depth.SetActive (true);
		blade_ind.SetActive (true);
		GameObject.Find("Cut").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		iTween.MoveTo (blade_ind, iTween.Hash ("x", (float)-.19, "y", (float)-.81, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Works before its only yield, so the marker stage is set up in the same frame Update starts
	/// it: the depth and col objects, the Marks sprite, the marker and the arrows appear together.
	/// </summary>
	IEnumerator cotton_wait(){
		depth.SetActive (true);
		col.SetActive (true);
		GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo (GameObject.Find ("Marker"), iTween.Hash ("x", (float)-.16, "y", (float)-3.87));
		drag (GameObject.Find ("Marker"));
		Scalebuttoneffect (GameObject.Find ("Marker"));
		arrows.SetActive (true);
		yield return new WaitForSeconds (.5f);

	}

	/// <summary>
	/// Clears the injection, brings in Liquid1 and its indicator, with half-second gaps so each
	/// move can play out before the next object appears.
	/// </summary>
	IEnumerator inj_wait () {
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Injection"), iTween.Hash ("x", (float)10));
		yield return new WaitForSeconds (.5f);

		iTween.MoveTo (GameObject.Find ("Liquid1"), iTween.Hash ("x", (float)-0.08, "y", (float)-3.66));
		drag (GameObject.Find ("Liquid1"));
		Scalebuttoneffect (GameObject.Find ("Liquid1"));
		yield return new WaitForSeconds (.5f);
		GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo (GameObject.Find ("Liquid1_Indication"), iTween.Hash ("x", (float)-.32, "y", (float).28, "looptype", iTween.LoopType.loop));
	}


	/// <summary>
	/// Snaps the injection into its working pose. Its tk2dButton is enabled only now, so the press
	/// that runs the injection is possible only after it has been placed.
	/// </summary>
	public void injection_drag(){
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Injection"), iTween.Hash ("x", (float)1.4, "y", (float).34));
		iTween.RotateTo (GameObject.Find ("Injection"), iTween.Hash ("z", (float)124.849));
		GameObject.Find ("Injection").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Injection_Indication1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("Injection_Indication1").GetComponent<DownArrowEffect> ().enabled = true;
	}

	/// <summary>
	/// Disables the button and hides the pointer first, so a second press cannot start the
	/// animation again while the 2.5 second wait runs.
	/// </summary>
	IEnumerator injection_btn(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Injection").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Injection_Indication1").GetComponent<DownArrowEffect> ().enabled = false;
		GameObject.Find ("Injection_Indication1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		GameObject.Find ("Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection_Losing1");
		yield return new WaitForSeconds (2.5f);
		// Setting inj to 0 is what lets Update start inj_wait on a later frame.
		inj=0;

	}
	/// <summary>
	/// Places and tilts the first liquid over the chest and starts pouring right away. liquid1_wait
	/// does the timing.
	/// </summary>
	public void liquid1_drag(){
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Liquid1"), iTween.Hash ("x", (float).72, "y", (float)1.05));
		iTween.RotateTo (GameObject.Find ("Liquid1"), iTween.Hash ("z", (float)96.25101));
		StartCoroutine (liquid1_wait());
	}

	IEnumerator liquid1_wait(){
		GameObject.Find ("Liquid1_Particle").GetComponent<ParticleSystem> ().Play ();
		// The chest liquid grows over 5 seconds while the particles stop after 2.5. The 0.5 second
		// pause after that, plus another 0.5 before the cotton, means the cotton arrives about 3.5
		// seconds in, while the scale may still be running.
		iTween.ScaleTo (GameObject.Find ("Liquid1_Chest"), iTween.Hash ("x", (float)1, "y", (float)1, "time", (float)5));
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("Liquid1_Particle").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Liquid1"), iTween.Hash ("x", (float)10));
		iTween.MoveTo (GameObject.Find ("Liquid1_cap"), iTween.Hash ("x", (float)10));
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Cotton"), iTween.Hash ("x", (float)-.71, "y", (float)-3.59));
		drag (GameObject.Find ("Cotton"));
		Scalebuttoneffect (GameObject.Find ("Cotton"));
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Cotton_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Cotton_Indication"),iTween.Hash("x" , (float)0f, "y" , (float)0.33, "looptype" , iTween.LoopType.loop));
	}
	/// <summary>
	/// Drops Opener1 at x 1.42. Opener2 comes in half a second later in opener1_wait.
	/// </summary>
	public void opener1_drag(){
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", (float)1.42, "y", (float)-.44));
		StartCoroutine (opener1_wait());
	}

	IEnumerator opener1_wait(){
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", (float).13, "y", (float)-3.923385));
		drag (GameObject.Find ("Opener2"));
		Scalebuttoneffect (GameObject.Find ("Opener2"));
	}

	/// <summary>
	/// With both openers placed, the looping "an" tween and the animation button are enabled, and
	/// anim_btn steps through the opening.
	/// </summary>
	public void opener2_drag(){
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", (float)-.93, "y", (float)-.44));

		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		DOTween.Play ("an");
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
	}
	/// <summary>
	/// Each press advances one step, so anim moves 0 to 4 over four presses. Opener1's x goes 1.54,
	/// 1.82, 2.16, 2.44 and Opener2's goes -1.13, -1.43, -1.83, -2.08 as Upper_Body moves through
	/// body-1 to body-4.
	/// </summary>
	IEnumerator anim_btn(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		// Separate ifs instead of else-if still run one stage per call, because anim changes only
		// at the end of the method.
		if (anim == 0) {
			DOTween.Pause ("an");
			GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
			GameObject.Find ("Cut").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.54f,"speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.13f,"speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-1");
		}
		if (anim == 1) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.82f,"speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.43f,"speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-2");
		}
		if (anim == 2) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 2.16f,"speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.83f,"speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-3");
		}
		// The last opening step disables the button before its waits. This keeps further presses
		// from running anim_btn again during the following second, which would otherwise increment
		// anim early.
		if (anim == 3) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 2.44f,"speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -2.08f,"speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-4");
			GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds(.5f);
			GameObject.Find ("Bg2").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			// Bg2's children are looked up and re-coloured one by one. Any child without a
			// tk2dSprite would make GetComponent return null here.
			for (int i = 0; i < GameObject.Find("Bg2").transform.childCount; i++) {
				GameObject.Find("Bg2").transform.GetChild(i).GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			}
			yield return new WaitForSeconds(.5f);
			iTween.MoveTo (GameObject.Find ("Bacteria_Cleaner"), iTween.Hash ("x", (float)-2.333241, "y", (float)-3.506083));
			iTween.MoveTo (GameObject.Find ("Laser"), iTween.Hash ("x", (float)-.2948843, "y", (float)-7.905572));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", (float)1.971347, "y", (float)-3.9f));
			drag (GameObject.Find ("Bacteria_Cleaner"));
			Scalebuttoneffect (GameObject.Find ("Bacteria_Cleaner"));
			yield return new WaitForSeconds(.3f);
			GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("Bacteria_Indication"),iTween.Hash("x" , (float)1.14, "y" , (float)0.45, "looptype" , iTween.LoopType.loop));
		}
		// Runs after any yields in the chosen stage, so on the fourth press anim becomes 4 only
		// about 1.3 seconds later.
		anim ++;
	}


	public void scissor1_drag(){
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", (float)-0.09719778, "y", (float)-0.1745043));
		StartCoroutine (scissor1_wait ());

	}

	/// <summary>
	/// Swaps between the scesor-1 and scesor-2 sprites 0.3 seconds apart to show one snip. The
	/// scissor then returns to the tray and Vein2's collider is enabled as the next target.
	/// </summary>
	IEnumerator scissor1_wait(){
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-1");
		yield return new WaitForSeconds (.3f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-2");
		yield return new WaitForSeconds (.3f);
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", (float)0.1297063, "y", (float)-3.804967));
		drag (GameObject.Find ("Scissor"));
		Scalebuttoneffect (GameObject.Find ("Scissor"));
		FindObjectOfType<Drag1> ().s = 1;
			GameObject.Find ("Vein2").GetComponent<BoxCollider> ().enabled = true;
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Scissor_Indication1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

		iTween.MoveTo(GameObject.Find("Scissor_Indication1"),iTween.Hash("x" , (float)0.7784072, "y" , (float)0.6806328, "looptype" , iTween.LoopType.loop));

	}

	/// <summary>
	/// The second cut places the scissor on the other side, rotated to -76 degrees. scissor2_wait
	/// then replays the same two-sprite snip.
	/// </summary>
	public void scissor2_drag(){
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", (float).8900281, "y", (float).02534394));
		iTween.RotateTo (GameObject.Find ("Scissor"), iTween.Hash ("z", (float)-76));
		StartCoroutine (scissor2_wait ());
	}

	IEnumerator scissor2_wait(){
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-1");
		yield return new WaitForSeconds (.3f);
		GameObject.Find ("Scissor").GetComponent<tk2dSprite> ().SetSprite ("scesor-2");
		yield return new WaitForSeconds (.3f);
		iTween.MoveTo (GameObject.Find ("Scissor"), iTween.Hash ("x", (float)10));
		// Pausing the "heart" tween before forcing localScale to one stops the tween from
		// overwriting that scale while the old heart is being dragged.
		DOTween.Pause ("heart");
		GameObject.Find ("Old_Heart").transform.localScale = Vector2.one;
		drag (GameObject.Find ("Old_Heart"));
		GameObject.Find ("Heart_Indication1").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Heart_Indication1"),iTween.Hash("x" , (float)-.4511945, "y" ,(float)-3.631367, "looptype" , iTween.LoopType.loop));

	}
		
	public void old_heart_drag(){
		iTween.MoveTo (GameObject.Find ("Old_Heart"), iTween.Hash ("x", (float)-.05, "y", (float)-3.73));
		iTween.ScaleTo (GameObject.Find ("Old_Heart"), iTween.Hash ("x", (float).5, "y", (float).5));
		StartCoroutine (old_wait ());
	}

	/// <summary>
	/// The old heart shrinks to half scale while moving to the box. One second later it is cleared,
	/// and the box and new heart come in.
	/// </summary>
	IEnumerator old_wait () {
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("Old_Heart"), iTween.Hash ("x", (float)10));
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Heart_Box"), iTween.Hash ("x", (float).02, "y", (float)-3.64));
		iTween.MoveTo (GameObject.Find ("New_Heart"), iTween.Hash ("x", (float)-0.12, "y", (float)-2.97));

		yield return new WaitForSeconds(.5f);
		drag(GameObject.Find("New_Heart"));
		GameObject.Find("New_Heart_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("New_Heart_Indication"),iTween.Hash("x" , (float)-.1644857, "y" , (float)0.6239989, "looptype" , iTween.LoopType.loop));

	}
		
	/// <summary>
	/// Restores the new heart to scale 1 in the chest. Sorting order 6 makes it draw above sprites
	/// with a lower order in the same layer.
	/// </summary>
	public void new_heart_drag(){
		iTween.MoveTo (GameObject.Find ("New_Heart"), iTween.Hash ("x", (float)0.1702652, "y", (float)1.143213));
		iTween.ScaleTo (GameObject.Find ("New_Heart"), iTween.Hash ("x", (float)1, "y", (float)1));
		GameObject.Find ("New_Heart").GetComponent<tk2dSprite>().SortingOrder = 6;
		iTween.MoveTo (GameObject.Find ("Heart_Box"), iTween.Hash ("x", (float)10));
		StartCoroutine (new_heart_wait());
	}

	/// <summary>
	/// camera_zoom is started, not waited on, so the zoom runs alongside the following one-second
	/// wait. The vein pieces and their colliders appear while the zoom is still in progress.
	/// </summary>
	IEnumerator new_heart_wait(){
		yield return new WaitForSeconds (1);
		GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		StartCoroutine (camera_zoom());
		yield return new WaitForSeconds (1f);
		for (int i = 0; i < GameObject.Find("Wain_Bg").transform.childCount; i++) {
			GameObject.Find("Wain_Bg").transform.GetChild(i).GetComponent<tk2dSprite>().color =new Color(1,1,1,1);
			GameObject.Find ("Wain_Bg").transform.GetChild (i).GetComponent<BoxCollider> ().enabled = true;
		}
		drag (GameObject.Find ("New_Vein1"));
		drag (GameObject.Find ("New_Vein2"));
		drag (GameObject.Find ("New_Vein3"));
	}

	/// <summary>
	/// Enables the lightning effect on Tool1 while the current tool is in place. current_wait later
	/// removes that effect with Destroy.
	/// </summary>
	public void current_drag(){
		iTween.MoveTo (GameObject.Find ("Current_Tool"), iTween.Hash ("x", (float)1.21, "y", (float)-1.67));
		GameObject.Find ("Tool1").GetComponent<_2dxFX_Lightning> ().enabled = true;
		StartCoroutine (current_wait ());
	}

	/// <summary>
	/// After the lightning, the "new_heart" tween plays and the animation button is pointed at
	/// anim_btn1.
	/// </summary>
	IEnumerator current_wait(){
		yield return new WaitForSeconds (2f);
		Destroy (GameObject.Find ("Tool1").GetComponent<_2dxFX_Lightning>());
		yield return new WaitForSeconds (.5f);
		DOTween.Play("new_heart");
		iTween.MoveTo (GameObject.Find ("Current_Tool"), iTween.Hash ("x", (float)10));
		// ActionDown is given the name "anim_btn1", so from here the button's down action names
		// the closing sequence instead of anim_btn.
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().ActionDown = "anim_btn1";
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		DOTween.Play ("an");
		// Resets the shared counter, which anim_btn left at 4, so anim_btn1 starts at its first
		// stage.
		anim = 0;

	}

	/// <summary>
	/// Mirrors anim_btn in reverse: Opener1's x steps down 2.17, 1.83, 1.52, 1.36 and Upper_Body
	/// goes from body-3 back to body-0. The Cut sprite reappears on the final press.
	/// </summary>
	IEnumerator anim_btn1(){
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		if (anim == 0) {
			DOTween.Pause ("an");
			GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 2.17f,"speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.86f,"speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-3");
		}
		if (anim == 1) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.83f,"speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.46f,"speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-2");
		}
		if (anim == 2) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.52f,"speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -1.12f,"speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-1");
		}
		// On the last closing step the button is disabled, the openers are sent to x 10 and -10,
		// and the needle comes in. Cut_Again_Collider1 is enabled as its drop target.
		if (anim == 3) {
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", 1.36f,"speed", 10f));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", -0.96f,"speed", 10f));
			GameObject.Find ("Upper_Body").GetComponent<tk2dSprite> ().SetSprite ("body-0");
			GameObject.Find ("Cut").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds(.5f);
			iTween.MoveTo (GameObject.Find ("Opener1"), iTween.Hash ("x", (float)10));
			iTween.MoveTo (GameObject.Find ("Opener2"), iTween.Hash ("x", (float)-10));
			yield return new WaitForSeconds(.5f);
			iTween.MoveTo (GameObject.Find ("Needle"), iTween.Hash ("x", (float)-.05, "y", (float)-3.7));
			yield return new WaitForSeconds(.5f);
			drag(GameObject.Find ("Needle"));
			Scalebuttoneffect (GameObject.Find ("Needle"));
			GameObject.Find("Needle_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			iTween.MoveTo(GameObject.Find("Needle_Indication"),iTween.Hash("x" , (float)-0.24, "y" , (float)0.92, "looptype" , iTween.LoopType.loop));
			GameObject.Find ("Cut_Again_Collider1").GetComponent<BoxCollider> ().enabled = true;
		}
		anim ++;
	}

	/// <summary>
	/// 80 steps of 0.005 add 0.4 to the zoom factor in total. Each step waits at least 0.01
	/// seconds, so the zoom lasts at least 0.8 seconds, depending on frame rate.
	/// </summary>
	IEnumerator camera_zoom () {
		int i = 80;
		while(i>0) {
			yield return new WaitForSeconds (.01f);
			GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().ZoomFactor += 0.005f;
			i--;
		}
	}


	/// <summary>
	/// needle_drag only starts needle_wait. The needle itself is not moved or cleared here.
	/// </summary>
	public void needle_drag(){
		StartCoroutine (needle_wait());
	}

	IEnumerator needle_wait(){
		yield return new WaitForSeconds (.5f);
		// DOJump sends Liquid2 to (-0.08, -3.66) in one arc of height 2 over 0.5 seconds. The
		// Vector2 becomes a Vector3 with z 0.
		GameObject.Find ("Liquid2").transform.DOJump (new Vector2 (-.08f, -3.66f), 2f, 1, .5f);
		drag (GameObject.Find ("Liquid2"));
		Scalebuttoneffect (GameObject.Find ("Liquid2"));
		yield return new WaitForSeconds (.5f);
		GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo (GameObject.Find ("Liquid2_Indication"), iTween.Hash ("x", (float)-.09, "y", (float)-.07, "looptype", iTween.LoopType.loop));
	}

	/// <summary>
	/// Same pour as liquid1_drag for the second liquid, at a slightly lower spot (0.74, 0.68).
	/// </summary>
	public void liquid2_drag(){
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Liquid2"), iTween.Hash ("x", (float).74, "y", (float).68));
		iTween.RotateTo (GameObject.Find ("Liquid2"), iTween.Hash ("z", (float)96.25101));
		StartCoroutine (liquid2_wait());
	}

	/// <summary>
	/// Same timing as liquid1_wait: particles for 2.5 seconds, clear the bottle and cap after 0.5,
	/// then bring in the second cotton. Update's Liquid2_Chest alpha check finishes that stage.
	/// </summary>
	IEnumerator liquid2_wait(){
		GameObject.Find ("Liquid2_Particle").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("Liquid2_Chest"), iTween.Hash ("x", (float)1, "y", (float)1, "time", (float)5));
		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("Liquid2_Particle").GetComponent<ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Liquid2"), iTween.Hash ("x", (float)10));
		iTween.MoveTo (GameObject.Find ("Liquid2_cap"), iTween.Hash ("x", (float)10));
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Cotton2"), iTween.Hash ("x", (float)-.71, "y", (float)-3.59f));
		drag (GameObject.Find ("Cotton2"));
		Scalebuttoneffect (GameObject.Find ("Cotton2"));
		yield return new WaitForSeconds(.5f);
		GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Cotton2_Indication"),iTween.Hash("x" , (float)-.16, "y" , (float)-.32, "looptype" , iTween.LoopType.loop));
	}
	/// <summary>
	/// Lifts the bandage to y 2.061. bandage_wait then pulls it down while the Bandage sprite
	/// grows.
	/// </summary>
	public void bandage_drag(){
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash ("x", (float).141, "y", (float)2.061));
		StartCoroutine (bandage_wait());
	}



	IEnumerator bandage_wait(){
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash ("y", (float)-2.71, "time", (float)3));
		iTween.ScaleTo (GameObject.Find ("Bandage"), iTween.Hash ("y", (float)1f, "time", (float)3));
		GameObject.Find ("Bandage_Sound").GetComponent<AudioSource> ().Play ();
		// Both the move and the y-scale take 3 seconds, so waiting 3.5 lets them finish before the
		// win sound, particles and next button appear.
		yield return new WaitForSeconds (3.5f);
		iTween.MoveTo (GameObject.Find ("Bandage1"), iTween.Hash ("x", (float)10));
		GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
		w_particles.GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", (float)2.64, "y", (float)2.99));
	}
	/// <summary>
	/// Arms all four pores at once: each gets a visible, bouncing indicator and an enabled
	/// collider. The laser then becomes draggable, and Update ends it when pore reaches 4.
	/// </summary>
	public void bacteria_cleaner_drag(){
		for (int i = 1; i <= 4; i++) {
			GameObject.Find("Pore"+i+"_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
			GameObject.Find ("Pore" + i + "_Indication").GetComponent<DownArrowEffect> ().enabled = true;
			GameObject.Find ("Pore" + i).GetComponent<BoxCollider> ().enabled = true;
		}
		drag (GameObject.Find ("Laser"));
		Scalebuttoneffect (GameObject.Find ("Laser"));
	}

	/// <summary>
	/// Shows the coin indicator, makes the picker draggable, and enables the coin's collider as its
	/// drop target.
	/// </summary>
	public void food_sucker_drag(){
		GameObject.Find("Coin_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("Coin_Indication"),iTween.Hash("x" , (float)1.09, "y" , (float)1.29, "looptype" , iTween.LoopType.loop));
		drag (GameObject.Find ("Coin_Picker"));
		Scalebuttoneffect (GameObject.Find ("Coin_Picker"));
		GameObject.Find ("Coin").GetComponent<BoxCollider> ().enabled = true;
	}

	public void coin_picker_drag(){
		StartCoroutine (coin_wait1 ());
	}

	/// <summary>
	/// After the picker is used, Thing1 is deactivated, Bg2 and its children are hidden, and the
	/// animation button is handed over to anim_btn1, the same way pore4_gone and current_wait do
	/// it.
	/// </summary>
	IEnumerator coin_wait1(){
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(.5f);

		// GameObject.Find only returns active objects, so Thing1 can be found here only while it
		// is still active.
		GameObject.Find ("Thing1").SetActive (false);

		iTween.MoveTo (GameObject.Find ("Coin_Picker"), iTween.Hash ("x", (float)10));
		yield return new WaitForSeconds (.5f);
		for (int i = 0; i < GameObject.Find ("Bg2").transform.childCount; i++) {
			GameObject.Find ("Bg2").transform.GetChild (i).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		}
		GameObject.Find ("Bg2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		yield return new WaitForSeconds (.3f);
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().ActionDown = "anim_btn1";
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		DOTween.Play ("an");
		anim = 0;	
	}

	public void tube_drag(){
		StartCoroutine (tube_wait ());
	}

	/// <summary>
	/// The tube value picks the pore. For 0 to 2 the tube tilts to -68.23 degrees over it, the
	/// cream is shown, and the tube returns upright to (1.97, -3.9) and becomes draggable again.
	/// The pore's fade coroutine starts once the tube is back.
	/// </summary>
	IEnumerator tube_wait(){
		GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
		// Example: the first drop (tube 0) creams Pore1 at (-0.08, 2.5), and the next drop (tube
		// 1) creams Pore2.
		if (tube == 0) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", (float)-.08, "y", (float)2.5));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", (float)-68.23));

			yield return new WaitForSeconds (.5f);
			GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			yield return new WaitForSeconds(.5f);
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", (float)0));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", (float)1.971347, "y", (float)-3.9f));
			yield return new WaitForSeconds(.3f);
			drag(GameObject.Find("Tube"));
			Scalebuttoneffect (GameObject.Find ("Tube"));
			StartCoroutine (pore1_gone());
		} else if (tube == 1) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", (float).792, "y", (float)1.933));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", (float)-68.23));

			yield return new WaitForSeconds (.5f);
			GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			yield return new WaitForSeconds(.5f);
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", (float)0));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", (float)1.971347, "y", (float)-3.9f));
			yield return new WaitForSeconds(.3f);
			drag(GameObject.Find("Tube"));
			Scalebuttoneffect (GameObject.Find ("Tube"));
			StartCoroutine (pore2_gone());
		}else if (tube == 2) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", (float)1.287, "y", (float)1.074));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", (float)-68.23));

			yield return new WaitForSeconds (.5f);
			GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			yield return new WaitForSeconds(.5f);
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", (float)0));
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", (float)1.971347, "y", (float)-3.9f));
			yield return new WaitForSeconds(.3f);
			drag(GameObject.Find("Tube"));
			Scalebuttoneffect (GameObject.Find ("Tube"));
			StartCoroutine (pore3_gone());
		}else if (tube == 3) {
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", (float)1.667, "y", (float)-.654));
			iTween.RotateTo (GameObject.Find ("Tube"), iTween.Hash ("z", (float)-68.23));

			yield return new WaitForSeconds (.5f);
			GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			yield return new WaitForSeconds(.5f);
			iTween.MoveTo (GameObject.Find ("Tube"), iTween.Hash ("x", (float)10));
			StartCoroutine (pore4_gone());
		}
		// Reached even for tube 4 or higher, where no branch matches and only the sound plays.
		tube++;
	}

	/// <summary>
	/// Fades the pore and its cream by 0.1 alpha per pass, with a new coroutine for each pass about
	/// 0.01 seconds apart. Starting from 1, about ten or eleven passes are needed until either
	/// alpha drops below zero, depending on float rounding near zero.
	/// </summary>
	IEnumerator pore1_gone(){
		yield return new WaitForSeconds (.01f);
	
		GameObject.Find ("Pore1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("Pore1").GetComponent<tk2dSprite> ().color.a - .1f);
		GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color.a - .1f);
		// The next pass starts only if both alphas are still zero or above, so the fade stops when
		// either goes negative.
		if (GameObject.Find ("Pore1").GetComponent<tk2dSprite> ().color.a >= 0) { 
			if (GameObject.Find ("Pore1_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore1_gone ());
			}	
		}
	}	
	IEnumerator pore2_gone(){
		yield return new WaitForSeconds (.01f);

		GameObject.Find ("Pore2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("Pore2").GetComponent<tk2dSprite> ().color.a - .1f);
		GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color.a - .1f);
		if (GameObject.Find ("Pore2").GetComponent<tk2dSprite> ().color.a >= 0) { 
			if (GameObject.Find ("Pore2_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore2_gone ());
			}	
		}
	}	
	IEnumerator pore3_gone(){
		yield return new WaitForSeconds (.01f);

		GameObject.Find ("Pore3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("Pore3").GetComponent<tk2dSprite> ().color.a - .1f);
		GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color.a - .1f);
		if (GameObject.Find ("Pore3").GetComponent<tk2dSprite> ().color.a >= 0) { 
			if (GameObject.Find ("Pore3_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore3_gone ());
			}	
		}
	}	
	/// <summary>
	/// Same fade as pore1_gone, but only the pass that stops fading runs the rest of this method.
	/// That pass hides Thing1 and Bg2 and hands the animation button to anim_btn1.
	/// </summary>
	IEnumerator pore4_gone(){
		yield return new WaitForSeconds (.01f);

		GameObject.Find ("Pore4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("Pore4").GetComponent<tk2dSprite> ().color.a - .1f);
		GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color.a - .1f);
		if (GameObject.Find ("Pore4").GetComponent<tk2dSprite> ().color.a >= 0) { 
			if (GameObject.Find ("Pore4_Cream").GetComponent<tk2dSprite> ().color.a >= 0) {
				StartCoroutine (pore4_gone ());
				// Ends this pass after starting the next one, so the tail below runs once, in the
				// final pass.
				yield break;
			}	
		}

		yield return new WaitForSeconds(.5f);

		GameObject.Find ("Thing1").SetActive (false);

		yield return new WaitForSeconds (.5f);
		for (int i = 0; i < GameObject.Find ("Bg2").transform.childCount; i++) {
			GameObject.Find ("Bg2").transform.GetChild (i).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		}
		GameObject.Find ("Bg2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		yield return new WaitForSeconds (.3f);
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().ActionDown = "anim_btn1";
		GameObject.Find ("Animation_button").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Animation_button").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("Animation_Indication").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		DOTween.Play ("an");
		anim = 0;	
	}

	/// <summary>
	/// Plays the button sound and waits 0.3 seconds so it can be heard before the next scene in
	/// build order loads.
	/// </summary>
	IEnumerator next_btn () {
		GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (.3f);
		// Unity completes LoadScene in the following frame, so the interstitial call on the next
		// line still runs in this one.
		SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
		DMAD.Instance.ShowInterstitial ("ads");
	}
}

/*
 * Lets the player press on a scene object, carry it with the mouse and release it, after which the
 * object snaps back to where it started. Every behaviour is chosen by comparing the object's own
 * name with fixed strings. OnMouseDown records the grab offset and the start position, hides that
 * item's hint and narrows its collider. OnMouseDrag moves the object each frame and reports to a
 * scene controller, found with FindObjectOfType, once the object is inside a fixed world
 * rectangle. OnTriggerEnter and OnTriggerStay count or fade the targets it touches, and OnMouseUp
 * restores the position, the hint and the collider.
 */
using UnityEngine;
using System;
using DG.Tweening;

/// <summary>
/// Every branch reads or resizes a BoxCollider, and Unity only sends the OnMouse messages to
/// objects that have a collider. Because of this attribute, Unity adds a BoxCollider whenever the
/// script is attached.
/// </summary>
[RequireComponent (typeof(BoxCollider))]
public class Drag4 : MonoBehaviour
{
	/// <summary>
	/// This field is private and nothing in the class assigns it, so its z stays 0. That 0 is the
	/// depth passed to ScreenToWorldPoint on both press and drag, so the offset and the drag
	/// position are computed at the same depth.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Holds the object position minus the cursor's world point at press time. Adding it back
	/// during the drag keeps the grabbed spot under the cursor, so the object's pivot does not jump
	/// to the cursor.
	/// </summary>
	private Vector3 offset;
	
	/// <summary>
	/// Holds the world position at the moment of the press. OnMouseUp writes it straight back, so
	/// every release returns the object here, whatever zone or trigger was reached during the drag.
	/// </summary>
	Vector3 pos;
	public int s;
	
	
	
	/// <summary>
	/// These events are raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp, after this
	/// class's own handling, so subscribers see the state already changed. Each one is null until
	/// something subscribes, which is why every call site checks for null first.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Unity calls this once when the button is pressed over this object's collider. After the
	/// shared setup, a chain of separate if blocks keyed on the name undoes that item's idle cues.
	/// An object has one name, so at most one block matches. A name with no block gets only the
	/// shared setup and the event.
	/// </summary>
	void OnMouseDown()

	{
		// Example: an object at (1, 2) and a cursor mapping to (0.5, 1.5) give an offset of (0.5,
		// 0.5). If the cursor later maps to (2, 2), OnMouseDrag places the object at (2.5, 2.5).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		// Cursor visibility is set to true on both press and release, and nothing in this class
		// sets it to false.
		Cursor.visible = true;
		
		// The position is captured before any branch below changes the object, so the restore in
		// OnMouseUp uses the resting spot from before the press.
		pos = gameObject.transform.position;
		// GameObject.Find returns null when no active object has this name. In that case the
		// GetComponent call throws and the rest of the press handling, including the event, does
		// not run.
		GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
		// Names are compared with == against exact, case-sensitive strings. Renaming an object in
		// the scene stops its block from matching here and in the other three handlers.
		if(transform.name=="Marker")
		{
		
			// Scalebuttoneffectdestroy on press is paired with Scalebuttoneffect in OnMouseUp for
			// most names. Both are called on the controller that the block looks up, Scene7 or
			// Scene6.
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			FindObjectOfType<Scene7>().m_ind.GetComponent<iTween>().enabled = false;
			// The Marker hint is reached through the controller's m_ind reference, not by name.
			// GameObject.Find cannot see an object after SetActive(false), so the reference is
			// what lets OnMouseUp switch it back on.
			FindObjectOfType<Scene7>().m_ind.SetActive(false);
			// The collider shrinks to 0.14 by 0.12, centred at (-0.94, -0.34), so only that small
			// box can hit the Collider1 to Collider41 triggers while the marker is held. OnMouseUp
			// restores 2.04 by 1.008 at the centre. Assigning a Vector2 sets the box's z size to
			// 0.
			gameObject.GetComponent<BoxCollider>().size = new Vector2(0.14f, 0.12f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.94f, -0.34f);	
			
		}
		
		// Injection, Cotton, Cotton2, Picker, Skull_Cutter and Bandage1 follow the same press
		// pattern: remove the scale effect, then hide the named hint.
		if(transform.name == "Injection")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			// The hint is hidden in two steps. Disabling its iTween component stops the animation,
			// and setting alpha to 0 makes the sprite invisible while it stays active and
			// findable. OnMouseUp reverses both steps.
			GameObject.Find("Injection_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}

		if(transform.name == "Liquid1")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			// Re-parenting the cap under Scene_7 detaches it from the bottle, so it stays put
			// while the bottle is dragged. The local move that follows is therefore measured in
			// Scene_7's space.
			GameObject.Find("Liquid1_cap").transform.parent = GameObject.Find("Scene_7").transform;
			GameObject.Find("Liquid1_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			// A DOTween local move with a duration of 0 places the cap at this spot with no
			// visible slide. The iTween call then animates its z rotation to 179.831 degrees.
			GameObject.Find("Liquid1_cap").transform.DOLocalMove(new Vector2(-0.9783528f,-3.685915f),0);
			
			iTween.RotateTo(GameObject.Find("Liquid1_cap"), iTween.Hash("z", 179.831f));
		
		}
		
		if(transform.name == "Liquid2")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			// Liquid2 repeats the Liquid1 steps with the Liquid2 objects and the same cap
			// coordinates and angle. Changing one bottle's layout means editing both blocks, here
			// and in OnMouseUp.
			GameObject.Find("Liquid2_cap").transform.parent = GameObject.Find("Scene_7").transform;
			GameObject.Find("Liquid2_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("Liquid2_cap").transform.DOLocalMove(new Vector2(-0.9783528f,-3.685915f),0);
			
			iTween.RotateTo(GameObject.Find("Liquid2_cap"), iTween.Hash("z", 179.831f));
			
			
		}

		if(transform.name == "Cotton")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Cotton_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}
		
		if(transform.name == "Cotton2")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Cotton2_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}
		
		// Blade handles its hint the same way as Marker, through a controller reference
		// (blade_ind) that is deactivated on press and reactivated on release.
		if(transform.name == "Blade")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			FindObjectOfType<Scene7>().blade_ind.GetComponent<iTween>().enabled = false;
			FindObjectOfType<Scene7>().blade_ind.SetActive(false);
			// The collider narrows to 0.04 by 0.18, centred at (-0.5, 0.81), so only that strip
			// can reach the C_Collider triggers while the blade is held. OnMouseUp restores 1.056
			// by 1.896 at the centre.
			gameObject.GetComponent<BoxCollider>().size = new Vector2(0.04f, 0.18f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.5f, 0.81f);
		}
		
		if(transform.name == "Opener1")
		{
			// Opener1, Opener2, Bacteria_Cleaner, Laser and Bandage1 call the Scene6 controller
			// instead of Scene7. FindObjectOfType returns null when the scene has no such
			// component, and the call then throws.
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Opener_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}

		if(transform.name == "Opener2")
		{	
			// For Opener2 only the scale effect is removed; no hint object is touched.
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
		}

		
		if(transform.name == "Bacteria_Cleaner")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Bacteria_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			// The particle effect starts on every press. It stops either in OnMouseUp or when
			// OnMouseDrag finishes the cleaning.
			GameObject.Find("Bacteria_Particle").GetComponent<ParticleSystem>().Play();
		}
		
		if(transform.name == "Laser")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			// The laser switches to the laser-1 sprite and a 0.18 by 0.17 collider at (1.23,
			// 5.17). OnMouseUp puts back laser-2 and a 2.06 by 10.01 box, so only the small box
			// can reach the Pore triggers while the laser is held.
			gameObject.GetComponent<tk2dSprite>().SetSprite("laser-1");
			gameObject.GetComponent<BoxCollider>().center = new Vector2(1.23f, 5.17f);
			gameObject.GetComponent<BoxCollider>().size = new Vector2(0.18f, 0.17f);
		}
		
		if(transform.name == "Blood_Remover")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			// The 0.24 by 0.26 box at (-2.05, -1.16) is the area OnTriggerStay uses to rub the
			// Blood sprites. Release restores a 4.297999 by 2.142 box at the centre.
			gameObject.GetComponent<BoxCollider>().size = new Vector2(0.24f, 0.26f);
		gameObject.GetComponent<BoxCollider>().center = new Vector2(-2.05f, -1.16f);
		}
		
		if(transform.name == "Picker")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Picker_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Picker_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}
		
		// Picker2 and Skull do not call Scalebuttoneffectdestroy here, and OnMouseUp likewise does
		// not call Scalebuttoneffect for them.
		if(transform.name == "Picker2")
		{
		
			GameObject.Find("Picker2_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Picker2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}

		if(transform.name == "Skull_Cutter")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Skull_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Skull_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}
		
		if(transform.name == "Needle")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			// This size is built as a Vector3 with z 1, unlike the Vector2 sizes in the other
			// blocks, which leave z at 0. OnMouseUp restores 2.18 by 0.65 by 1.
			gameObject.GetComponent<BoxCollider>().size = new Vector3(0.14f,0.09f,1f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-1f,-0.27f);
		}

		if(transform.name == "Bandage1")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);	
			GameObject.Find("Bandage_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}

		if(transform.name == "Skull")
		{	
			GameObject.Find("Skull1_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Skull1_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			// SortingOrder 20 while held draws the skull above sprites with lower orders.
			// OnMouseUp sets it back to 8.
			gameObject.GetComponent<tk2dSprite>().SortingOrder=20;
		}
		
		// On press, the four Bolt blocks only remove the scale effect. Their placement happens in
		// OnMouseDrag, and the screwdriver pairing happens in OnTriggerEnter.
		if(transform.name == "Bolt1")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
		}

		if(transform.name == "Bolt2")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
		}
		
		if(transform.name == "Bolt3")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
		}
		
		if(transform.name == "Bolt4")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
		}
		
		if(transform.name == "Screw_Driver")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffectdestroy(gameObject);
			// The collider narrows to 0.17 by 0.24 at (-0.95, 4.22), so only that end can touch
			// the Bolt colliders while the screwdriver is held. OnMouseUp restores 2.14 by 8.66 at
			// the centre.
			gameObject.GetComponent<BoxCollider>().size = new Vector2(0.17f, 0.24f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.95f, 4.22f);
			}

		// Raised last, so subscribers run after the item-specific setup. If a lookup above throws,
		// the event is not raised.
		if (ActionDownEvent != null) {
			ActionDownEvent();}
		
	}
	
	
	/// <summary>
	/// Unity calls this every frame while the button stays held after a press on this object. The
	/// object follows the cursor first. Then each named block tests the new position against a
	/// fixed world rectangle using strict inequalities, so a point exactly on an edge does not
	/// count. The test repeats on every drag frame, not only when the object first enters.
	/// </summary>
	void OnMouseDrag()

	{
	
		
		
		// The same depth as on press is used, so the cursor maps to world space the same way it
		// did when the offset was measured.
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		transform.position = cursorPosition;
		
		// The four nested ifs form one rectangle: x between -1.31 and 2.02, y between 0.06 and
		// 2.53. Example: (0.5, 1.0) passes all four tests and notifies Scene7, while (0.5, 2.53)
		// fails y < 2.53.
		if(transform.name=="Injection")
		{
			if(transform.position.x>-1.31f)
				{
					if(transform.position.x<2.02f)
						{
							if(transform.position.y<2.53f)
								{
									if(transform.position.y>0.06f)
										{
										// In every target-zone block of this method, dragdestroy
										// receives this object before the item's own handler is
										// called.
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										FindObjectOfType<Scene7>().injection_drag();
											
										}
								}
						}
				}
		}
		
		// Liquid1's rectangle is x in (-2.13, 1.34) and y in (-0.49, 2.54). Cotton uses the same
		// rectangle, and Cotton2 uses Liquid2's.
		if(transform.name=="Liquid1")
		{
			if(transform.position.x>-2.13f)
				{
					if(transform.position.x<1.34f)
						{
							if(transform.position.y<2.54f)
								{
									if(transform.position.y>-0.49f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										FindObjectOfType<Scene7>().liquid1_drag();
											
										}
								}
						}
				}
		}
	
		// Liquid2's rectangle is x in (-2.17, 1.2) and y in (-0.36, 2.48), slightly smaller than
		// Liquid1's.
		if(transform.name=="Liquid2")
		{
			if(transform.position.x>-2.17f)
				{
					if(transform.position.x<1.2f)
						{
							if(transform.position.y<2.48f)
								{
									if(transform.position.y>-0.36f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										FindObjectOfType<Scene7>().liquid2_drag();
											
										}
								}
						}
				}
		}
		
		if(transform.name=="Cotton")
		{
			if(transform.position.x>-2.13f)
				{
					if(transform.position.x<1.34f)
						{
							if(transform.position.y<2.54f)
								{
									if(transform.position.y>-0.49f)
										{
										// This runs on every drag frame inside the rectangle. Each
										// call targets a scale 0.1 above the Liquid1_Chest scale
										// read at that moment, and lowers the sprite's alpha by
										// 0.005 while forcing RGB to white. Example: alpha 1 falls
										// to 0.5 after 100 frames in the zone. Unlike the other
										// zone blocks, this one calls no controller.
										iTween.ScaleTo(GameObject.Find("Liquid1_Chest"), iTween.Hash("x", GameObject.Find("Liquid1_Chest").transform.localScale.x+0.1f, "y", GameObject.Find("Liquid1_Chest").transform.localScale.y+0.1f));
										
										GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color.a-0.005f);
							
										}
								}
						}
				}
		}
		
		if(transform.name=="Cotton2")
		{
			if(transform.position.x>-2.17f)
				{
					if(transform.position.x<1.2f)
						{
							if(transform.position.y<2.48f)
								{
									if(transform.position.y>-0.36f)
										{
										// Mirrors Cotton, using Liquid2_Chest and the Liquid2
										// rectangle.
										iTween.ScaleTo(GameObject.Find("Liquid2_Chest"), iTween.Hash("x", GameObject.Find("Liquid2_Chest").transform.localScale.x+0.1f, "y", GameObject.Find("Liquid2_Chest").transform.localScale.y+0.1f));
										
										GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color.a-0.005f);
											
										}
								}
						}
				}
		}
		
		// Opener1 and Opener2 share the rectangle x in (-1.65, 2.11), y in (-1.97, 1.24). They
		// differ only in which Scene6 handler they call.
		if(transform.name=="Opener1")
		{
			if(transform.position.x>-1.65f)
				{
					if(transform.position.x<2.11f)
						{
							if(transform.position.y<1.24f)
								{
									if(transform.position.y>-1.97f)
										{
										
										FindObjectOfType<Scene6>().dragdestroy(gameObject);
										FindObjectOfType<Scene6>().opener1_drag();
										}
								}
						}
				}
		}
		
		if(transform.name=="Opener2")
		{
			if(transform.position.x>-1.65f)
				{
					if(transform.position.x<2.11f)
						{
							if(transform.position.y<1.24f)
								{
									if(transform.position.y>-1.97f)
										{
										
										FindObjectOfType<Scene6>().dragdestroy(gameObject);
										FindObjectOfType<Scene6>().opener2_drag();
											
										}
								}
						}
				}
		}
		
		if(transform.name=="Bacteria_Cleaner")
		{
			
			// The zone is x in (-0.11, 3.05), y in (-1.24, 3.64). Inside it, each frame either
			// advances the cleaning by one step or, once the cleaning is finished, runs the
			// completion path.
			if(transform.position.x>-0.11f)
				{
					if(transform.position.x<3.05f)
						{
							if(transform.position.y<3.64f)
								{
									if(transform.position.y>-1.24f)
										{
											// Cleaning continues while all three Bacteria alphas
											// are still at least 0. Each pass lowers them by
											// 0.005, so starting from 1 they reach about 0 after
											// 200 passes. The first pass that reads a negative
											// alpha takes the else branch.
											if(GameObject.Find("Bacteria1").GetComponent<tk2dSprite>().color.a>=0
												&& GameObject.Find("Bacteria2").GetComponent<tk2dSprite>().color.a>=0
												&& GameObject.Find("Bacteria3").GetComponent<tk2dSprite>().color.a>=0)
												{
													GameObject.Find("Bacteria1").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find("Bacteria1").GetComponent<tk2dSprite>().color.a-0.005f);
													GameObject.Find("Bacteria2").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find("Bacteria2").GetComponent<tk2dSprite>().color.a-0.005f);
													GameObject.Find("Bacteria3").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,GameObject.Find("Bacteria3").GetComponent<tk2dSprite>().color.a-0.005f);
													
													// Bacteria4 and Bacteria5 shrink instead of fading.
													// Each pass targets 0.05 below the current x and y
													// scale, and iTween animates toward that target
													// rather than applying it at once.
													iTween.ScaleTo(GameObject.Find("Bacteria4"), iTween.Hash("x", GameObject.Find("Bacteria4").transform.localScale.x-0.05f, "y", GameObject.Find("Bacteria4").transform.localScale.y-0.05f));
													iTween.ScaleTo(GameObject.Find("Bacteria5"), iTween.Hash("x", GameObject.Find("Bacteria5").transform.localScale.x-0.05f, "y", GameObject.Find("Bacteria5").transform.localScale.y-0.05f));
												}
											else
												{
										// Completion path: dragdestroy is called, the particles
										// stop, the two shrinking objects are destroyed, and the
										// cleaner is tweened to x 10. Only then is
										// bacteria_cleaner_drag called on Scene6.
										FindObjectOfType<Scene6>().dragdestroy(gameObject);
										
										GameObject.Find("Bacteria_Particle").GetComponent<ParticleSystem>().Stop();
										Destroy(GameObject.Find("Bacteria4"));
										Destroy(GameObject.Find("Bacteria5"));
										// A hash holding only x makes iTween move the x coordinate
										// alone. y and z stay where the drag left them.
										iTween.MoveTo(gameObject, iTween.Hash("x", 10f));
											
											
										FindObjectOfType<Scene6>().bacteria_cleaner_drag();	
												}
										}
								}
						}
				}
		}
		


		// Uses the same progress pattern as Bacteria_Cleaner, but reports to Scene5 and measures
		// progress by scale. The zone is x in (-0.59, 2.98), y in (-2.48, 3.51).
		if(transform.name=="Food_Sucker")
		{
			
			if(transform.position.x>-0.59f)
				{
					if(transform.position.x<2.98f)
						{
							if(transform.position.y<3.51f)
								{
									if(transform.position.y>-2.48f)
										{
											// Shrinking continues while each of Food1 to Food10
											// still has an x scale of at least 0. One scale going
											// below 0 ends the loop for all ten. If any Food
											// object cannot be found, GameObject.Find returns null
											// and this test throws.
											if(GameObject.Find("Food1").transform.localScale.x >= 0f
												&& GameObject.Find("Food2").transform.localScale.x >= 0f
												&& GameObject.Find("Food3").transform.localScale.x >= 0f
												&& GameObject.Find("Food4").transform.localScale.x >= 0f
												&& GameObject.Find("Food5").transform.localScale.x >= 0f
												&& GameObject.Find("Food6").transform.localScale.x >= 0f
												&& GameObject.Find("Food7").transform.localScale.x >= 0f
												&& GameObject.Find("Food8").transform.localScale.x >= 0f
												&& GameObject.Find("Food9").transform.localScale.x >= 0f
												&& GameObject.Find("Food10").transform.localScale.x >= 0f)
												{
													// Each call targets 0.05 below the scale read this
													// frame. Because iTween animates toward that target,
													// next frame's reading may not have reached it yet,
													// so the number of frames needed depends on frame
													// timing.
													iTween.ScaleTo(GameObject.Find("Food1"), iTween.Hash("x", GameObject.Find("Food1").transform.localScale.x - 0.05f, "y", GameObject.Find("Food1").transform.localScale.y - 0.05f));
													iTween.ScaleTo(GameObject.Find("Food2"), iTween.Hash("x", GameObject.Find("Food2").transform.localScale.x - 0.05f, "y", GameObject.Find("Food2").transform.localScale.y - 0.05f));
													iTween.ScaleTo(GameObject.Find("Food3"), iTween.Hash("x", GameObject.Find("Food3").transform.localScale.x - 0.05f, "y", GameObject.Find("Food3").transform.localScale.y - 0.05f));
													iTween.ScaleTo(GameObject.Find("Food4"), iTween.Hash("x", GameObject.Find("Food4").transform.localScale.x - 0.05f, "y", GameObject.Find("Food4").transform.localScale.y - 0.05f));
													iTween.ScaleTo(GameObject.Find("Food5"), iTween.Hash("x", GameObject.Find("Food5").transform.localScale.x - 0.05f, "y", GameObject.Find("Food5").transform.localScale.y - 0.05f));
													iTween.ScaleTo(GameObject.Find("Food6"), iTween.Hash("x", GameObject.Find("Food6").transform.localScale.x - 0.05f, "y", GameObject.Find("Food6").transform.localScale.y - 0.05f));
													iTween.ScaleTo(GameObject.Find("Food7"), iTween.Hash("x", GameObject.Find("Food7").transform.localScale.x - 0.05f, "y", GameObject.Find("Food7").transform.localScale.y - 0.05f));
													iTween.ScaleTo(GameObject.Find("Food8"), iTween.Hash("x", GameObject.Find("Food8").transform.localScale.x - 0.05f, "y", GameObject.Find("Food8").transform.localScale.y - 0.05f));
													iTween.ScaleTo(GameObject.Find("Food9"), iTween.Hash("x", GameObject.Find("Food9").transform.localScale.x - 0.05f, "y", GameObject.Find("Food9").transform.localScale.y - 0.05f));
													iTween.ScaleTo(GameObject.Find("Food10"), iTween.Hash("x", GameObject.Find("Food10").transform.localScale.x - 0.05f, "y", GameObject.Find("Food10").transform.localScale.y - 0.05f));
												}
											else
												{
										FindObjectOfType<Scene5>().dragdestroy(gameObject);
										
										// Builds the names Food1 through Food10 from i, the same
										// ten objects tested above.
										for(int i=1;i<=10;i++)
										{
										Destroy(GameObject.Find("Food"+i));
										}
										iTween.MoveTo(gameObject, iTween.Hash("x", 10f));
										
										FindObjectOfType<Scene5>().food_sucker_drag();	
												}
										}
								}
						}
				}
		}
		
		// Bandage1's rectangle is x in (-1.42, 1.54), y in (-0.04, 2.33), and it reports to
		// Scene6.
		if(transform.name=="Bandage1")
		{
			if(transform.position.x>-1.42f)
				{
					if(transform.position.x<1.54f)
						{
							if(transform.position.y<2.33f)
								{
									if(transform.position.y>-0.04f)
										{
										FindObjectOfType<Scene6>().dragdestroy(gameObject);
										FindObjectOfType<Scene6>().bandage_drag();
											
										}
								}
						}
				}
		}
		
		// Picker's rectangle is a band around the middle: x in (-1.7, 1.65), y in (-1.23, 1.16).
		if(transform.name=="Picker")
		{
			if(transform.position.x>-1.7f)
				{
					if(transform.position.x<1.65f)
						{
							if(transform.position.y<1.16f)
								{
									if(transform.position.y>-1.23f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										FindObjectOfType<Scene7>().picker_drag();
											
										}
								}
						}
				}
		}
		
		// Picker2's rectangle lies entirely low on the y axis, with y between -4.71 and -2.71 and
		// x in (-2.06, 1.71).
		if(transform.name=="Picker2")
		{
			if(transform.position.x>-2.06f)
				{
					if(transform.position.x<1.71f)
						{
							if(transform.position.y<-2.71f)
								{
									if(transform.position.y>-4.71f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										FindObjectOfType<Scene7>().picker2_drag();
											
										}
								}
						}
				}
		}
		
		// Tube's zone is x in (-0.37, 3.07), y in (-0.33, 2.79), and it reports to Scene6. Tube
		// has no press block, so its hint is only changed in OnMouseUp.
		if(transform.name=="Tube")
		{
			if(transform.position.x>-0.37f)
				{
					if(transform.position.x<3.07f)
						{
							if(transform.position.y<2.79f)
								{
									if(transform.position.y>-0.33f)
										{
										
										FindObjectOfType<Scene6>().dragdestroy(gameObject);
										FindObjectOfType<Scene6>().tube_drag();
											
										}
								}
						}
				}
		}

		// Skull_Cutter's rectangle is the widest here: x in (-2.81, 1.89), y in (-0.58, 2.99).
		if(transform.name=="Skull_Cutter")
		{
			if(transform.position.x>-2.81f)
				{
					if(transform.position.x<1.89f)
						{
							if(transform.position.y<2.99f)
								{
									if(transform.position.y>-0.58f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										
										FindObjectOfType<Scene7>().skull_cutter_drag();
											
										}
								}
						}
				}
		}
		
		// Skull's zone, like Picker2's, sits low: x in (-2.4, 2.22), y in (-4.69, -1.94).
		if(transform.name=="Skull")
		{
			if(transform.position.x>-2.4f)
				{
					if(transform.position.x<2.22f)
						{
							if(transform.position.y<-1.94f)
								{
									if(transform.position.y>-4.69f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										FindObjectOfType<Scene7>().skull_drag();
											
										}
								}
						}
				}
		}
		
		// All four Bolt blocks share the zone x in (-2.87, 1.57), y in (-0.96, 2.75). The zone
		// test and the increment of Scene7.bolt run on every drag frame spent inside the zone.
		if(transform.name=="Bolt1")
		{
			if(transform.position.x>-2.87f)
				{
					if(transform.position.x<1.57f)
						{
							if(transform.position.y<2.75f)
								{
									if(transform.position.y>-0.96f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										// Bolt targets are absolute world coordinates: Bolt1
										// (-1.591, -0.624), Bolt2 (-1.9561, -0.482), Bolt3 (0.667,
										// 2.429), Bolt4 (1.043, 2.242).
										iTween.MoveTo(gameObject, iTween.Hash("x", -1.591f,"y",-0.624f));
										
										// bolt is a public counter on the Scene7 controller. This
										// class only increments it and never reads it.
										FindObjectOfType<Scene7>().bolt +=1;
											
										}
								}
						}
				}
		}
		
		if(transform.name=="Bolt2")
		{
			if(transform.position.x>-2.87f)
				{
					if(transform.position.x<1.57f)
						{
							if(transform.position.y<2.75f)
								{
									if(transform.position.y>-0.96f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										iTween.MoveTo(gameObject, iTween.Hash("x", -1.9561f, "y",-0.482f));
										
										FindObjectOfType<Scene7>().bolt +=1;
										}
								}
						}
				}
		}
		
		if(transform.name=="Bolt3")
		{
			if(transform.position.x>-2.87f)
				{
					if(transform.position.x<1.57f)
						{
							if(transform.position.y<2.75f)
								{
									if(transform.position.y>-0.96f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										iTween.MoveTo(gameObject, iTween.Hash("x", 0.667f,"y",2.429f));
										
										FindObjectOfType<Scene7>().bolt +=1;
										}
								}
						}
				}
		}
		
		if(transform.name=="Bolt4")
		{
			if(transform.position.x>-2.87f)
				{
					if(transform.position.x<1.57f)
						{
							if(transform.position.y<2.75f)
								{
									if(transform.position.y>-0.96f)
										{
										FindObjectOfType<Scene7>().dragdestroy(gameObject);
										iTween.MoveTo(gameObject, iTween.Hash("x", 1.043f,"y",2.242f));
										
										FindObjectOfType<Scene7>().bolt +=1;
										}
								}
						}
				}
		}


		// Raised after the position update and all zone checks, on every drag frame, whether or
		// not a zone was reached.
		if (ActionMoveEvent != null) {
		ActionMoveEvent();
		}
}
	
	/// <summary>
	/// Unity sends this when this object's collider starts overlapping another collider and one of
	/// the pair is a trigger, provided at least one of them has a Rigidbody. Targets are told apart
	/// only by name. Each handled target disables its own BoxCollider on first contact, so it
	/// cannot be counted twice. Contacts during a drag use the narrowed collider set in
	/// OnMouseDown.
	/// </summary>
	void OnTriggerEnter(Collider other)

	{
	
		if(transform.name=="Marker")
		{
			// Collider1 to Collider41 each hide the matching d1 to d41 object on Scene7, add 1 to
			// mark and destroy the matching ArrowN. mark therefore rises by one per target, and
			// touching all 41 adds 41 to its starting value.
			if(other.transform.name=="Collider1")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d1.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow1"));
			  	// Writes the running mark count to the Unity console after each hit.
			  	print(FindObjectOfType<Scene7>().mark);
				}
				
			if(other.transform.name=="Collider2")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d2.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow2"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			if(other.transform.name=="Collider3")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d3.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow3"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			if(other.transform.name=="Collider4")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d4.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow4"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			if(other.transform.name=="Collider5")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d5.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow5"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  if(other.transform.name=="Collider6")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d6.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow6"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider7")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d7.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow7"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider8")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d8.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow8"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider9")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d9.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow9"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider10")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d10.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow10"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider11")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d11.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow11"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider12")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d12.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow12"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider13")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d13.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow13"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider14")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d14.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow14"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider15")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d15.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow15"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider16")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d16.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow16"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider17")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d17.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow17"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider18")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d18.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow18"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider19")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d19.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow19"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider20")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d20.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow20"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider21")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d21.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow21"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider22")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d22.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow22"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider23")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d23.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow23"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider24")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d24.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow24"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider25")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d25.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow25"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider26")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d26.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow26"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider27")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d27.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow27"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider28")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d28.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow28"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider29")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d29.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow29"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider30")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d30.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow30"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider31")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d31.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow31"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider32")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d32.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow32"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider33")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d33.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow33"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider34")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d34.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow34"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider35")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d35.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow35"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider36")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d36.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow36"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider37")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d37.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow37"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider38")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d38.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow38"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider39")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d39.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow39"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider40")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d40.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow40"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	if(other.transform.name=="Collider41")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().d41.SetActive(false);
				FindObjectOfType<Scene7>().mark++;
				Destroy(GameObject.Find("Arrow41"));
			  	print(FindObjectOfType<Scene7>().mark);
			  	}
			  	
			  	
		}
		
		if(transform.name=="Blade")
			{
		
				// C_Collider1 to C_Collider34 follow the same pattern with cut_dN and the cuts
				// counter, for up to 34 increments. No arrow objects are destroyed for cuts.
				if(other.transform.name=="C_Collider1")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d1.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider2")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d2.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider3")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d3.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider4")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d4.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider5")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d5.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider6")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d6.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider7")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d7.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider8")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d8.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider9")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d9.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider10")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d10.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider11")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d11.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider12")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d12.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider13")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d13.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider14")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d14.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider15")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d15.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider16")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d16.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider17")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d17.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider18")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d18.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider19")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d19.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider20")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d20.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider21")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d21.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider22")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d22.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider23")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d23.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider24")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d24.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider25")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d25.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider26")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d26.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider27")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d27.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider28")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d28.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider29")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d29.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider30")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d30.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider31")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d31.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider32")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d32.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider33")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d33.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			  	if(other.transform.name=="C_Collider34")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				FindObjectOfType<Scene7>().cut_d34.SetActive(false);
				FindObjectOfType<Scene7>().cuts+=1;
			  	}
			  	
			}

		// Fires only when Coin_Picker touches an object named exactly Coin. The coin is hidden by
		// setting its alpha to 0 rather than destroyed, and the picker switches to the
		// coin-picker-1 sprite before Scene5 is told. Nothing in this class switches that sprite
		// back.
		if(transform.name=="Coin_Picker" && other.transform.name=="Coin")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			FindObjectOfType<Scene5>().dragdestroy(gameObject);
			
			other.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			
			gameObject.GetComponent<tk2dSprite>().SetSprite("coin-picker-1");
			FindObjectOfType<Scene5>().coin_picker_drag();
			}
			
		if(transform.name=="Screw_Driver")
		{
			// Each BoltN contact destroys BoltN_Indication and disables that bolt's collider, so
			// the pairing happens once. It then tweens the screwdriver to a fixed point and calls
			// the matching boltN_drag on Scene7.
			if(other.transform.name=="Bolt1")
			{
			Destroy(GameObject.Find("Bolt1_Indication"));
			other.GetComponent<BoxCollider>().enabled=false;
			FindObjectOfType<Scene7>().dragdestroy(gameObject);
			// Screwdriver targets: Bolt1 (-0.566, -4.906), Bolt2 (-0.9348266, -4.774301), Bolt3
			// (1.69, -1.86), Bolt4 (2.06, -2.04).
			iTween.MoveTo(gameObject, iTween.Hash("x", -0.566f,"y",-4.906f));
		
			FindObjectOfType<Scene7>().bolt1_drag();
			
			}
	
			if(other.transform.name=="Bolt2")
			{
			Destroy(GameObject.Find("Bolt2_Indication"));
			other.GetComponent<BoxCollider>().enabled=false;
			FindObjectOfType<Scene7>().dragdestroy(gameObject);
			iTween.MoveTo(gameObject, iTween.Hash("x", -0.9348266f,"y",-4.774301f));
	
			FindObjectOfType<Scene7>().bolt2_drag();
			}
		
			if(other.transform.name=="Bolt3")
			{
			Destroy(GameObject.Find("Bolt3_Indication"));
			other.GetComponent<BoxCollider>().enabled=false;
			FindObjectOfType<Scene7>().dragdestroy(gameObject);
			iTween.MoveTo(gameObject, iTween.Hash("x", 1.69f,"y",-1.86f));
		
			FindObjectOfType<Scene7>().bolt3_drag();
			}
		
			if(other.transform.name=="Bolt4")
			{
			Destroy(GameObject.Find("Bolt4_Indication"));
			other.GetComponent<BoxCollider>().enabled=false;
			FindObjectOfType<Scene7>().dragdestroy(gameObject);
			iTween.MoveTo(gameObject, iTween.Hash("x", 2.06f,"y",-2.04f));
		
			FindObjectOfType<Scene7>().bolt4_drag();
			}
		}
		
		if(transform.name=="Laser")
		{
			// Each of Pore1 to Pore4 switches to the pore-2 sprite, hides its own PoreN_Indication
			// with the same two steps used on press, and adds 1 to Scene6.pore. pore can therefore
			// rise by at most 4 through this class.
			if(other.transform.name=="Pore1")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				other.GetComponent<tk2dSprite>().SetSprite("pore-2");
				GameObject.Find("Pore1_Indication").GetComponent<iTween>().enabled = false;
				GameObject.Find("Pore1_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				FindObjectOfType<Scene6>().pore+=1;
				}
				
				
			if(other.transform.name=="Pore2")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				other.GetComponent<tk2dSprite>().SetSprite("pore-2");
				GameObject.Find("Pore2_Indication").GetComponent<iTween>().enabled = false;
				GameObject.Find("Pore2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				FindObjectOfType<Scene6>().pore+=1;
				}
				
				
			if(other.transform.name=="Pore3")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				other.GetComponent<tk2dSprite>().SetSprite("pore-2");
				GameObject.Find("Pore3_Indication").GetComponent<iTween>().enabled = false;
				GameObject.Find("Pore3_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				FindObjectOfType<Scene6>().pore+=1;
				}
				
				
			if(other.transform.name=="Pore4")
				{
				other.GetComponent<BoxCollider>().enabled=false;
				other.GetComponent<tk2dSprite>().SetSprite("pore-2");
				GameObject.Find("Pore4_Indication").GetComponent<iTween>().enabled = false;
				GameObject.Find("Pore4_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				FindObjectOfType<Scene6>().pore+=1;
				}
		
		}

	
		if(transform.name=="Needle")
		{
			// Cut_Again_Collider1 to Cut_Again_Collider24 make the matching StitchN fully opaque,
			// destroy S_ArrowN and add 1 to Scene7.stitch. Each StitchN must be active for
			// GameObject.Find to return it.
			if(other.transform.name=="Cut_Again_Collider1")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f); 
			
			Destroy(GameObject.Find("S_Arrow1"));
			FindObjectOfType<Scene7>().stitch++;
			}
				
			if(other.transform.name=="Cut_Again_Collider2")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow2"));
			FindObjectOfType<Scene7>().stitch++;
			}
				
			if(other.transform.name=="Cut_Again_Collider3")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow3"));
			FindObjectOfType<Scene7>().stitch++;
			}
				
			if(other.transform.name=="Cut_Again_Collider4")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow4"));
			FindObjectOfType<Scene7>().stitch++;
			}
				
			if(other.transform.name=="Cut_Again_Collider5")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch5").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow5"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider6")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("Stitch6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow6"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider7")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow7"));
			FindObjectOfType<Scene7>().stitch++;
			}
				
			if(other.transform.name=="Cut_Again_Collider8")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow8"));
			FindObjectOfType<Scene7>().stitch++;
			}
				
			if(other.transform.name=="Cut_Again_Collider9")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch9").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow9"));
			FindObjectOfType<Scene7>().stitch++;
			}
				
			if(other.transform.name=="Cut_Again_Collider10")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch10").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow10"));
			FindObjectOfType<Scene7>().stitch++;
			}
				
			if(other.transform.name=="Cut_Again_Collider11")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch11").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow11"));
			FindObjectOfType<Scene7>().stitch++;
			}
				
			if(other.transform.name=="Cut_Again_Collider12")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch12").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow12"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider13")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("Stitch13").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow13"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider14")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch14").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow14"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider15")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch15").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow15"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider16")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch16").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow16"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider17")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch17").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow17"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider18")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch18").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow18"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider19")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch19").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow19"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider20")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch20").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow20"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider21")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch21").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow21"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider22")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch22").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow22"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
			if(other.transform.name=="Cut_Again_Collider23")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch23").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow23"));
			FindObjectOfType<Scene7>().stitch++;
			}

	
			if(other.transform.name=="Cut_Again_Collider24")
			{
			other.GetComponent<BoxCollider>().enabled=false;
			
			GameObject.Find("Stitch24").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			Destroy(GameObject.Find("S_Arrow24"));
			FindObjectOfType<Scene7>().stitch++;
			}
			
		}

	}
	
	/// <summary>
	/// Unity calls this on every physics step while an overlap lasts, so the fading speed follows
	/// the fixed timestep, not the frame rate. Only Blood_Remover reacts, and only to Blood1,
	/// Blood2 and Blood3.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(transform.name=="Blood_Remover")
			{
				if(other.transform.name=="Blood1")
					{
					// While alpha is still at least 0, it drops by 0.01 per step and RGB is forced
					// to white. Starting from 1, that is about 100 steps to reach 0. The first
					// step that reads a negative alpha takes the else branch.
					if(other.GetComponent<tk2dSprite>().color.a >= 0)
						{
							other.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,other.GetComponent<tk2dSprite>().color.a-0.01f);	

						}
					else
						{
							// Disabling the blood collider ends the overlap, so no further stay
							// messages arrive for it, and the matching Blood_IndicationN is
							// destroyed.
							other.GetComponent<BoxCollider>().enabled=false;
							Destroy(GameObject.Find("Blood_Indication1"));
						}
					}
				
				if(other.transform.name=="Blood2")
					{
					if(other.GetComponent<tk2dSprite>().color.a >= 0)
						{
							other.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,other.GetComponent<tk2dSprite>().color.a-0.01f);	

						}
					else
						{
							other.GetComponent<BoxCollider>().enabled=false;
							Destroy(GameObject.Find("Blood_Indication2"));
						}
					}
					
				if(other.transform.name=="Blood3")
					{
					if(other.GetComponent<tk2dSprite>().color.a >= 0)
						{
							other.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,other.GetComponent<tk2dSprite>().color.a-0.01f);	

						}
					else
						{
							other.GetComponent<BoxCollider>().enabled=false;
							Destroy(GameObject.Find("Blood_Indication3"));
						}
					}
				
					
			}

	}
	
	/// <summary>
	/// Unity calls this when the button is released after a press on this object, even if the
	/// cursor has left the collider. The position is restored first. Then the named blocks put back
	/// what the press handler changed for their item: hints return to alpha 1 with iTween on,
	/// colliders return to full size, and scale effects are re-applied.
	/// </summary>
	void OnMouseUp()
		
	{
		Cursor.visible = true;
		// Snaps straight back to the press position with no tween. A tween started during the
		// drag, such as a bolt's move, is not cancelled here.
		gameObject.transform.position = pos;
			
		if(transform.name=="Marker")
		{
			// Marker's hint is reactivated before its iTween is re-enabled, the reverse of the
			// order used on press.
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
			FindObjectOfType<Scene7>().m_ind.SetActive(true);
			FindObjectOfType<Scene7>().m_ind.GetComponent<iTween>().enabled = true;
			gameObject.GetComponent<BoxCollider>().size = new Vector2(2.04f, 1.008f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0f, 0f);	
			
		}
		
		if(transform.name == "Injection")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
			GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Injection_Indication").GetComponent<iTween>().enabled = true;
		}
		
		if(transform.name == "Liquid1")
		{
			GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Liquid1_Indication").GetComponent<iTween>().enabled = true;
		    // The cap is moved to (-0.017, 0.093) and rotated back to z 0 while it is still under
		    // Scene_7. Only then is it given scale 1 and re-parented under its bottle.
		    // Scalebuttoneffect runs last here, whereas most other names call it first.
		    GameObject.Find("Liquid1_cap").transform.DOLocalMove(new Vector2(-0.017f,0.093f),0);
				
			iTween.RotateTo(GameObject.Find("Liquid1_cap"), iTween.Hash("z", 0f));
			
			GameObject.Find("Liquid1_cap").transform.localScale = new Vector2(1f,1f);
			GameObject.Find("Liquid1_cap").transform.parent = GameObject.Find("Liquid1").transform;
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
		}
		
		if(transform.name == "Liquid2")
		{
			GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Liquid2_Indication").GetComponent<iTween>().enabled = true;
		GameObject.Find("Liquid2_cap").transform.DOLocalMove(new Vector2(-0.017f,0.093f),0);
				
		iTween.RotateTo(GameObject.Find("Liquid2_cap"), iTween.Hash("z", 0f));	
			GameObject.Find("Liquid2_cap").transform.localScale = new Vector2(1f,1f);
			// Mirrors the Liquid1 release using the Liquid2 objects, and re-parents the cap under
			// Liquid2.
			GameObject.Find("Liquid2_cap").transform.parent = GameObject.Find("Liquid2").transform;
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
		}
		
		if(transform.name == "Cotton")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
			GameObject.Find("Cotton_Indication").GetComponent<iTween>().enabled = true;
			GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		}
		
		if(transform.name == "Cotton2")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
			GameObject.Find("Cotton2_Indication").GetComponent<iTween>().enabled = true;
			GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		}
		
		// Blade's hint is reactivated through the controller reference, and the collider returns
		// to 1.056 by 1.896 at the centre.
		if(transform.name == "Blade")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
			FindObjectOfType<Scene7>().blade_ind.SetActive(true);
				FindObjectOfType<Scene7>().blade_ind.GetComponent<iTween>().enabled = true;
			gameObject.GetComponent<BoxCollider>().size = new Vector2(1.056f, 1.896f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0f, 0f);
		}
		
		if(transform.name == "Opener1")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Opener_Indication").GetComponent<iTween>().enabled = true;
		}
		
		if(transform.name == "Opener2")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
		}
		
		if(transform.name == "Laser")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			// Puts back the laser-2 sprite and the 2.06 by 10.01 box centred at (-0.29,
			// -0.2649999) that were replaced on press.
			gameObject.GetComponent<tk2dSprite>().SetSprite("laser-2");
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.29f, -0.2649999f);
			gameObject.GetComponent<BoxCollider>().size = new Vector2(2.06f, 10.01f);
		}
		
		if(transform.name == "Bacteria_Cleaner")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Bacteria_Indication").GetComponent<iTween>().enabled = true;
			// Stops the particles on release, in case the cleaner is let go before OnMouseDrag
			// finishes the cleaning.
			GameObject.Find("Bacteria_Particle").GetComponent<ParticleSystem>().Stop();
		}
		
		if(transform.name == "Tube")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			// The Tube hint is shown again only while Scene6's tube value is 0. Any other value
			// leaves the hint as it is.
			if(FindObjectOfType<Scene6>().tube==0)
			{
			GameObject.Find("Tube_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Tube_Indication").GetComponent<iTween>().enabled = true;
			}
		}
		
		if(transform.name == "Picker")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
			GameObject.Find("Picker_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Picker_Indication").GetComponent<iTween>().enabled = true;
		}
		
		// Picker2 and Skull restore only their hints here, with no Scalebuttoneffect call,
		// matching their press blocks.
		if(transform.name == "Picker2")
		{
			GameObject.Find("Picker2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Picker2_Indication").GetComponent<iTween>().enabled = true;
		}

		if(transform.name == "Skull_Cutter")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
			GameObject.Find("Skull_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Skull_Indication").GetComponent<iTween>().enabled = true;
		}
		
		if(transform.name == "Needle")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0f, 0f);
			// Restores the needle's full box with a z depth of 1, the same depth set on press.
			gameObject.GetComponent<BoxCollider>().size = new Vector3(2.18f, 0.65f, 1f);
		}
		
		if(transform.name == "Bandage1")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("Bandage_Indication").GetComponent<iTween>().enabled = true;
		}
		
		if(transform.name == "Skull")
		{	
			GameObject.Find("Skull1_Indication").GetComponent<iTween>().enabled = true;
			GameObject.Find("Skull1_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			// Returns the skull to sorting order 8 after the 20 it had while held.
			gameObject.GetComponent<tk2dSprite>().SortingOrder=8;
		}
		
		if(transform.name=="Blood_Remover")
			{
				FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
				gameObject.GetComponent<BoxCollider>().center = new Vector2(0f, 0f);
				// Restores the blood remover's full box, so OnTriggerStay can no longer work
				// through the small box used while held.
				gameObject.GetComponent<BoxCollider>().size = new Vector2(4.297999f, 2.142f);
			}
			
		// Each Bolt only gets its scale effect back on release. Its collider and position state
		// are handled in OnMouseDrag and by the screwdriver.
		if(transform.name=="Bolt1")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
		}
		
		if(transform.name=="Bolt2")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
		}
		
		if(transform.name=="Bolt3")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
		}
		
		if(transform.name=="Bolt4")
		{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
		}

		if(transform.name=="Screw_Driver")
			{
			FindObjectOfType<Scene7>().Scalebuttoneffect(gameObject);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0f, 0f);
			gameObject.GetComponent<BoxCollider>().size = new Vector2(2.14f, 8.66f);
			}
		

		// Raised after the restore, so subscribers see the object back at its press position with
		// its idle cues on.
		if (ActionUpEvent != null) {
			ActionUpEvent();
			}
			
		
	}
}

/*
 * Makes a scene tool draggable with the mouse, and turns where it is dragged and what its trigger
 * collider touches into progress reports to the Scene6 object, or to Scene5 for the food and coin
 * tools. Every handler branches on this object's name, so one component serves many tools, and
 * renaming a tool in the scene silently switches its behaviour off. A press records the grab
 * offset and start position, hides the tool's blinking indicator and often shrinks the collider to
 * a tip. Each drag frame moves the object and either tests a target rectangle or wears down scene
 * sprites, while trigger hits disable the hit collider and bump a counter on Scene6. Release snaps
 * the tool back to its start position and undoes the press changes, and each handler ends by
 * raising its matching event.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using DG.Tweening;
using DG.Tweening.Plugins.Options;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire for an object with a collider, and several
/// branches resize this BoxCollider, so Unity adds one when the component is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag3 : MonoBehaviour
{

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint. It is not assigned in this
	/// class, so that depth stays at the Vector3 default of 0 for both press and drag. This keeps
	/// the offset taken on press consistent with the positions computed while dragging.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at the moment of the press. Adding it back
	/// while dragging keeps the grab point under the cursor instead of snapping the pivot to it.
	/// Example: an object at (1, 2) and a cursor at (0.5, 1.5) give an offset of (0.5, 0.5); moving
	/// the cursor to (2, 2) then places the object at (2.5, 2.5).
	/// </summary>
	Vector3 offset;
	
	/// <summary>
	/// Position at the start of the current press. OnMouseUp restores it unconditionally, so a
	/// released tool returns to where it was picked up.
	/// </summary>
	Vector3 pos;
	
	public int s;
	
	/// <summary>
	/// Raised last in OnMouseDown, after the name-specific work, and only when something has
	/// subscribed. The Move and Up events follow the same pattern in their handlers.
	/// </summary>
	public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;

	/// <summary>
	/// Called by Unity when a press lands on this object's collider. It computes the grab offset
	/// and remembers the start position before any branch runs, plays the shared pick sound, then
	/// applies the branch whose name matches this object. Names with no branch here, such as
	/// Food_Sucker and Coin_Picker, get only the offset, the sound and the event.
	/// </summary>
	void OnMouseDown()
	{ 
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));		
		Cursor.visible = true;
		pos = gameObject.transform.position;
		
		// Pick_Sound must exist, be active and carry an AudioSource, because GameObject.Find skips
		// inactive objects and the result is used without a null check. The same holds for every
		// object looked up by name in this class.
		GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
		
		// Shrinks the collider to a small off-centre box, so only that tip region touches the
		// Collider1 to Collider11 triggers while dragging. OnMouseUp restores the full 2.04 by
		// 1.008 box. Assigning a Vector2 to size or center converts implicitly to a Vector3 with z
		// 0.
		if(gameObject.transform.name == "Marker")
		{
			// Every name that calls Scalebuttoneffectdestroy here calls Scalebuttoneffect on
			// release, so the two calls stay paired.
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			gameObject.GetComponent<BoxCollider>().size = new Vector2(0.14f,0.12f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.94f,-0.34f);			
		}
		
		if(gameObject.transform.name == "Injection")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			// The indicator is hidden by stopping its iTween and setting alpha to 0 rather than by
			// deactivating it. It therefore stays findable by GameObject.Find when OnMouseUp turns
			// it back on.
			GameObject.Find("Injection_Indication").GetComponent<iTween>().enabled = false;	
			GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		
		if(gameObject.transform.name == "Liquid1")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			// Detaches the cap by reparenting it to Scene_6, places it with a zero-duration
			// DOTween move without snapping, then turns it to about 180 degrees with iTween. The
			// cap stays behind, upside down, while the bottle is dragged. OnMouseUp moves it back,
			// resets its rotation and scale and parents it to Liquid1 again.
			GameObject.Find("Liquid1_cap").transform.parent = GameObject.Find("Scene_6").transform;
			GameObject.Find("Liquid1_Indication").GetComponent<iTween>().enabled = false;	
			GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			
			GameObject.Find("Liquid1_cap").transform.DOLocalMove(new Vector2(-0.9783528f, -3.685915f),0f, false);
			iTween.RotateTo(GameObject.Find("Liquid1_cap"),iTween.Hash("z",179.831f));	
		}
		
		// Same cap handling as Liquid1, with its own indicator and parent but the same cap local
		// position.
		if(gameObject.transform.name == "Liquid2")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Liquid2_cap").transform.parent = GameObject.Find("Scene_6").transform;
			GameObject.Find("Liquid2_Indication").GetComponent<iTween>().enabled = false;	
			GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);  
			
			GameObject.Find("Liquid2_cap").transform.DOLocalMove(new Vector2(-0.9783528f, -3.685915f),0f, false);
			iTween.RotateTo(GameObject.Find("Liquid2_cap"),iTween.Hash("z",179.831f));	
		}
		
		if(gameObject.transform.name == "Cotton")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Cotton_Indication").GetComponent<iTween>().enabled = false;	
			GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f); 
		}
		
		if(gameObject.transform.name == "Cotton2")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Cotton2_Indication").GetComponent<iTween>().enabled = false;	
			GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);  
					
		}
		
		// The blade indicator is reached through Scene6.blade_ind instead of GameObject.Find
		// because it is deactivated here, and Find could not locate it again on release. The
		// collider shrinks to a thin strip near the tip, so only that part triggers the C_Collider
		// cut points.
		if(gameObject.transform.name == "Blade")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			FindObjectOfType<Scene6>().blade_ind.GetComponent<iTween>().enabled = false;
			FindObjectOfType<Scene6>().blade_ind.SetActive(false);
			gameObject.GetComponent<BoxCollider>().size = new Vector2(0.04f,0.18f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.5f,0.81f);			
		}
		
		if(gameObject.transform.name == "Opener1")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Opener_Indication").GetComponent<iTween>().enabled = false;	
			GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);						
		}
		
		if(gameObject.transform.name == "Opener2")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
		}
		
		// Starts the particle effect and cleaner sound for the whole press. Both are stopped on
		// release, or in OnMouseDrag when cleaning finishes.
		if(gameObject.transform.name == "Bacteria_Cleaner")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Bacteria_Indication").GetComponent<iTween>().enabled = false;	
			GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
			GameObject.Find("Bacteria_Particle").GetComponent<ParticleSystem>().Play();	
			GameObject.Find("Bacteria_Cleaner_Sound").GetComponent<AudioSource>().Play();
		}
		
		// Swaps to the laser-1 sprite and moves the collider to a small box far from the centre,
		// at (1.23, 5.17), so only that spot hits the Pore triggers. Release restores laser-2 and
		// the tall 2.06 by 10.01 box.
		if(gameObject.transform.name == "Laser")
		{
			GameObject.Find("Laser_Sound").GetComponent<AudioSource>().Play();	
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			gameObject.GetComponent<tk2dSprite>().SetSprite("laser-1");	
			gameObject.GetComponent<BoxCollider>().center =  new Vector2( 1.230f, 5.170f);
			gameObject.GetComponent<BoxCollider>().size =  new Vector2(0.180f, 0.170f);		
		}
		
		// The indicator is touched only while Scene6.tube is 0. OnMouseUp uses the same test, so
		// once that value changes, neither press nor release alters the indicator.
		if(gameObject.transform.name == "Tube")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			if(FindObjectOfType<Scene6>().tube == 0)
			{
				GameObject.Find("Tube_Indication").GetComponent<iTween>().enabled = false;	
				GameObject.Find("Tube_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			}
		}
		
		// The collider is given an explicit depth of 1 here and on release, unlike the Vector2
		// sizes elsewhere. It shrinks to a small tip so the Cut_Again_Collider chain is hit one
		// point at a time.
		if(gameObject.transform.name == "Needle")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Needle_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Needle_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
			gameObject.GetComponent<BoxCollider>().size = new Vector3(0.14f,0.09f,1f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(-1f, -0.27f);				
		}
		
		if(gameObject.transform.name == "Bandage1")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffectdestroy(gameObject);
			GameObject.Find("Bandage_Indication").GetComponent<iTween>().enabled = false;
			GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		
		// Raised after all branch work, so subscribers already see the hidden indicators and the
		// resized collider.
		if (ActionDownEvent != null)
    	{
            ActionDownEvent();
        }
	}

	/// <summary>
	/// Runs every frame while the button is held after a press on this object. It moves the object
	/// first, then tests the new position against the tool's target area. Every area is an open
	/// rectangle in world x and y, so a point exactly on an edge does not count. Nothing here
	/// records that a target was reached, so a branch's calls repeat on each frame the object stays
	/// inside.
	/// </summary>
	void OnMouseDrag()
	{
		
		// Screen x and y come from the mouse, and z is the same screenPoint depth used when the
		// offset was taken.
		Vector3 screenPosDrag = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(screenPosDrag) + offset;		
		
		transform.position = curPosition; 
		
		if(gameObject.transform.name == "Injection")
		{			
			// Example: a position of (1.0, 0.5) satisfies -0.22 < 1.0 < 2.69 and -0.46 < 0.5 <
			// 1.61, so Scene6 is told to end the drag and then run the injection step.
			if(transform.position.x > -0.22f && transform.position.x < 2.69f && transform.position.y < 1.61f && transform.position.y > -0.46f)
			{
				// In each rectangle branch, dragdestroy receives this object and is called before
				// the step method.
				FindObjectOfType<Scene6>().dragdestroy(gameObject);
				FindObjectOfType<Scene6>().injection_drag();
			}
		}
		
		
		if(gameObject.transform.name == "Liquid1")
		{
			if(transform.position.x > -0.84f && transform.position.x < 1.84f && transform.position.y < 2.08f && transform.position.y > -0.39f)
			{
				FindObjectOfType<Scene6>().dragdestroy(gameObject);
				FindObjectOfType<Scene6>().liquid1_drag();
			}
		}
		
		if(gameObject.transform.name == "Liquid2")
		{
			if(transform.position.x > -0.99f && transform.position.x < 1.63f && transform.position.y < 0.19f && transform.position.y > -1.78f)
			{
				FindObjectOfType<Scene6>().dragdestroy(gameObject);
				FindObjectOfType<Scene6>().liquid2_drag();
			}
		}
		
		
		
		// Uses the same rectangle as Liquid1. Each frame inside it starts an iTween scale of
		// Liquid1_Chest toward its current scale plus 0.1, and lowers its alpha by 0.005. The
		// effect therefore depends on frame count: from alpha 1 it takes about 200 frames to reach
		// 0. Because the Color is built directly, the alpha keeps falling below 0 if dragging
		// continues.
		if(gameObject.transform.name == "Cotton")
		{
			if(transform.position.x > -0.84f && transform.position.x < 1.84f && transform.position.y < 2.08f && transform.position.y > -0.39f)
			{
				iTween.ScaleTo(GameObject.Find("Liquid1_Chest"),iTween.Hash("x",GameObject.Find("Liquid1_Chest").transform.localScale.x + 0.1f, "y",GameObject.Find("Liquid1_Chest").transform.localScale.y + 0.1f));
				GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color.a - 0.005f);
			}
		}
	
		
		// Same wiping effect on Liquid2_Chest, with its own rectangle.
		if(gameObject.transform.name == "Cotton2")
		{
			if(transform.position.x > -1.04f && transform.position.x < 1.35f && transform.position.y < 0.72f && transform.position.y > -2.07f)
			{					
				iTween.ScaleTo(GameObject.Find("Liquid2_Chest"),iTween.Hash("x",GameObject.Find("Liquid2_Chest").transform.localScale.x + 0.1f, "y",GameObject.Find("Liquid2_Chest").transform.localScale.y + 0.1f));
				GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color.a - 0.005f);				
			}
		}
		
		// Opener1 and Opener2 share this rectangle and differ only in the Scene6 step they report.
		if(gameObject.transform.name == "Opener1")
		{
			if(transform.position.x > -1.65f && transform.position.x < 2.11f && transform.position.y < 1.24f && transform.position.y > -1.97f)
			{
				FindObjectOfType<Scene6>().dragdestroy(gameObject);
				FindObjectOfType<Scene6>().opener1_drag();
			}
		}
		
		if(gameObject.transform.name == "Opener2")
		{	
			if(transform.position.x > -1.65f && transform.position.x < 2.11f && transform.position.y < 1.24f && transform.position.y > -1.97f)
			{
				FindObjectOfType<Scene6>().dragdestroy(gameObject);
				FindObjectOfType<Scene6>().opener2_drag();
			}
		}
		
		// Wears the dirt down frame by frame while inside the area. As long as Bacteria1,
		// Bacteria2 and Bacteria3 all have alpha of 0 or more, each loses 0.005 alpha, and
		// Bacteria4 and Bacteria5 start a scale-down of 0.05. From alpha 1 this lasts about 200
		// frames. On the first frame any of the three is below 0, the else branch finishes the
		// step.
		if(gameObject.transform.name == "Bacteria_Cleaner")
		{
			if(transform.position.x > -0.11f && transform.position.x < 3.05f && transform.position.y < 3.64f && transform.position.y > -1.24f)
			{
				if(GameObject.Find("Bacteria1").GetComponent<tk2dSprite>().color.a >= 0
					&& GameObject.Find("Bacteria2").GetComponent<tk2dSprite>().color.a >= 0
					&& GameObject.Find("Bacteria3").GetComponent<tk2dSprite>().color.a >= 0)
				{
					GameObject.Find("Bacteria1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Bacteria1").GetComponent<tk2dSprite>().color.a - 0.005f); 	
					GameObject.Find("Bacteria2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Bacteria2").GetComponent<tk2dSprite>().color.a - 0.005f); 	
					GameObject.Find("Bacteria3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("Bacteria3").GetComponent<tk2dSprite>().color.a - 0.005f); 	
					
					iTween.ScaleTo(GameObject.Find("Bacteria4"),iTween.Hash("x",GameObject.Find("Bacteria4").transform.localScale.x - 0.05f, "y",GameObject.Find("Bacteria4").transform.localScale.y - 0.05f));	
					iTween.ScaleTo(GameObject.Find("Bacteria5"),iTween.Hash("x",GameObject.Find("Bacteria5").transform.localScale.x - 0.05f, "y",GameObject.Find("Bacteria5").transform.localScale.y - 0.05f));	
				}
				else
				{
					// Completion: ends the drag on Scene6, stops the particles, destroys the two
					// shrinking objects and sends the cleaner to x 10 with iTween. It also stops
					// the cleaner sound before reporting bacteria_cleaner_drag.
					FindObjectOfType<Scene6>().dragdestroy(gameObject);
					GameObject.Find("Bacteria_Particle").GetComponent<ParticleSystem>().Stop();
					Destroy(GameObject.Find("Bacteria4"));
					Destroy(GameObject.Find("Bacteria5"));
					iTween.MoveTo(gameObject,iTween.Hash("x",10f));
					GameObject.Find("Bacteria_Cleaner_Sound").GetComponent<AudioSource>().Stop();
					FindObjectOfType<Scene6>().bacteria_cleaner_drag();
				}
			}
		}
		
		// Reports to Scene5, not Scene6. It uses the same frame-by-frame wear-down, tested on each
		// Food object's x scale. Because iTween.ScaleTo animates toward its target rather than
		// setting it, each frame's target comes from a scale that may still be mid-animation. The
		// number of frames until any x scale drops below 0 is therefore not a fixed count.
		if(gameObject.transform.name == "Food_Sucker")
		{
			if(transform.position.x > -0.59f && transform.position.x < 2.98f && transform.position.y < 3.51f && transform.position.y > -2.48f)
			{
				if(GameObject.Find("Food1").transform.localScale.x >= 0
					&& GameObject.Find("Food2").transform.localScale.x >= 0
					&& GameObject.Find("Food3").transform.localScale.x >= 0
					&& GameObject.Find("Food4").transform.localScale.x >= 0
					&& GameObject.Find("Food5").transform.localScale.x >= 0
					&& GameObject.Find("Food6").transform.localScale.x >= 0
					&& GameObject.Find("Food7").transform.localScale.x >= 0
					&& GameObject.Find("Food8").transform.localScale.x >= 0
					&& GameObject.Find("Food9").transform.localScale.x >= 0
					&& GameObject.Find("Food10").transform.localScale.x >= 0)
				{
					iTween.ScaleTo(GameObject.Find("Food1"),iTween.Hash("x",GameObject.Find("Food1").transform.localScale.x - 0.05f, "y", GameObject.Find("Food1").transform.localScale.y - 0.05f));
					iTween.ScaleTo(GameObject.Find("Food2"),iTween.Hash("x",GameObject.Find("Food2").transform.localScale.x - 0.05f, "y", GameObject.Find("Food2").transform.localScale.y - 0.05f));
					iTween.ScaleTo(GameObject.Find("Food3"),iTween.Hash("x",GameObject.Find("Food3").transform.localScale.x - 0.05f, "y", GameObject.Find("Food3").transform.localScale.y - 0.05f));
					iTween.ScaleTo(GameObject.Find("Food4"),iTween.Hash("x",GameObject.Find("Food4").transform.localScale.x - 0.05f, "y", GameObject.Find("Food4").transform.localScale.y - 0.05f));
					iTween.ScaleTo(GameObject.Find("Food5"),iTween.Hash("x",GameObject.Find("Food5").transform.localScale.x - 0.05f, "y", GameObject.Find("Food5").transform.localScale.y - 0.05f));
					iTween.ScaleTo(GameObject.Find("Food6"),iTween.Hash("x",GameObject.Find("Food6").transform.localScale.x - 0.05f, "y", GameObject.Find("Food6").transform.localScale.y - 0.05f));
					iTween.ScaleTo(GameObject.Find("Food7"),iTween.Hash("x",GameObject.Find("Food7").transform.localScale.x - 0.05f, "y", GameObject.Find("Food7").transform.localScale.y - 0.05f));
					iTween.ScaleTo(GameObject.Find("Food8"),iTween.Hash("x",GameObject.Find("Food8").transform.localScale.x - 0.05f, "y", GameObject.Find("Food8").transform.localScale.y - 0.05f));
					iTween.ScaleTo(GameObject.Find("Food9"),iTween.Hash("x",GameObject.Find("Food9").transform.localScale.x - 0.05f, "y", GameObject.Find("Food9").transform.localScale.y - 0.05f));
					iTween.ScaleTo(GameObject.Find("Food10"),iTween.Hash("x",GameObject.Find("Food10").transform.localScale.x - 0.05f, "y", GameObject.Find("Food10").transform.localScale.y - 0.05f));
				}
				else
				{
					FindObjectOfType<Scene5>().dragdestroy(gameObject);
					// Covers Food1 through Food10 inclusive, the same names the condition above
					// reads.
					for(int i = 1; i <= 10; i++)
					{
						Destroy(GameObject.Find("Food" + i));
					}
					iTween.MoveTo(gameObject,iTween.Hash("x",10f));		
					FindObjectOfType<Scene5>().food_sucker_drag();
				}
			}
		}
		
		if(gameObject.transform.name == "Bandage1")
		{	
			if(transform.position.x > -1.42f && transform.position.x < 1.54f && transform.position.y < 2.33f && transform.position.y > -0.04f)
			{
				FindObjectOfType<Scene6>().dragdestroy(gameObject);
				FindObjectOfType<Scene6>().bandage_drag();
			}
		}
		
		// Reaching the tube area does not depend on Scene6.tube; only the indicator handling on
		// press and release does.
		if(gameObject.transform.name == "Tube")
		{	
			if(transform.position.x > -0.37f && transform.position.x < 3.07f && transform.position.y < 2.93f && transform.position.y > -1.72f)
			{
				FindObjectOfType<Scene6>().dragdestroy(gameObject);
				FindObjectOfType<Scene6>().tube_drag();
			}
		}
		
		// Raised every drag frame, after the move and any target handling.
		if (ActionMoveEvent != null)
    	{
            ActionMoveEvent();
        }
	}
	
	/// <summary>
	/// Unity calls this when this object's collider enters a trigger collider. The branch is chosen
	/// by both this tool's name and the other collider's name. Each handled hit first disables the
	/// other object's BoxCollider, so the same target is not counted again on a later entry.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// Eleven numbered targets, Collider1 to Collider11. Each hit removes the matching ArrowN,
		// hides the Scene6 dN field with the same number, adds 1 to Scene6.mark and prints the new
		// total.
		if(gameObject.transform.name == "Marker")
		{
			if(other.transform.name == "Collider1")
			{			
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow1"));
				FindObjectOfType<Scene6>().d1.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}			
			
			if(other.transform.name == "Collider2")
			{	
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow2"));
				FindObjectOfType<Scene6>().d2.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
			
			if(other.transform.name == "Collider3")
			{	
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow3"));
				FindObjectOfType<Scene6>().d3.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
			
			if(other.transform.name == "Collider4")
			{				
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow4"));
				FindObjectOfType<Scene6>().d4.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
			
			if(other.transform.name == "Collider5")
			{	
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow5"));
				FindObjectOfType<Scene6>().d5.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
			
			if(other.transform.name == "Collider6")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow6"));
				FindObjectOfType<Scene6>().d6.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
			
			if(other.transform.name == "Collider7")
			{	
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow7"));
				FindObjectOfType<Scene6>().d7.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
			
			if(other.transform.name == "Collider8")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow8"));
				FindObjectOfType<Scene6>().d8.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
			
			if(other.transform.name == "Collider9")
			{	
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow9"));
				FindObjectOfType<Scene6>().d9.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
			
			if(other.transform.name == "Collider10")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow10"));
				FindObjectOfType<Scene6>().d10.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
			
			if(other.transform.name == "Collider11")
			{	
				other.GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("Arrow11"));
				FindObjectOfType<Scene6>().d11.SetActive(false);
				FindObjectOfType<Scene6>().mark += 1;
				
				print(FindObjectOfType<Scene6>().mark);
			}
		}
		
		// Same scheme as the marker with C_Collider1 to C_Collider11. Each hit hides cut_dN and
		// counts in Scene6.cuts, and no arrows are destroyed.
		if(gameObject.transform.name == "Blade")
		{
			if(other.transform.name == "C_Collider1")
			{			
				other.GetComponent<BoxCollider>().enabled = false;								
				FindObjectOfType<Scene6>().cut_d1.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;				
			}			
			
			if(other.transform.name == "C_Collider2")
			{	
				other.GetComponent<BoxCollider>().enabled = false;				
				FindObjectOfType<Scene6>().cut_d2.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;				
			}
			
			if(other.transform.name == "C_Collider3")
			{	
				other.GetComponent<BoxCollider>().enabled = false;				
				FindObjectOfType<Scene6>().cut_d3.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;							
			}
			
			if(other.transform.name == "C_Collider4")
			{				
				other.GetComponent<BoxCollider>().enabled = false;				
				FindObjectOfType<Scene6>().cut_d4.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;				
			}
			
			if(other.transform.name == "C_Collider5")
			{	
				other.GetComponent<BoxCollider>().enabled = false;				
				FindObjectOfType<Scene6>().cut_d5.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;
			}
			
			if(other.transform.name == "C_Collider6")
			{
				other.GetComponent<BoxCollider>().enabled = false;			
				FindObjectOfType<Scene6>().cut_d6.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;				
			}
			
			if(other.transform.name == "C_Collider7")
			{	
				other.GetComponent<BoxCollider>().enabled = false;				
				FindObjectOfType<Scene6>().cut_d7.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;				
			}
			
			if(other.transform.name == "C_Collider8")
			{
				other.GetComponent<BoxCollider>().enabled = false;				
				FindObjectOfType<Scene6>().cut_d8.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;				
			}
			
			if(other.transform.name == "C_Collider9")
			{	
				other.GetComponent<BoxCollider>().enabled = false;					
				FindObjectOfType<Scene6>().cut_d9.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;				
			}
			
			if(other.transform.name == "C_Collider10")
			{
				other.GetComponent<BoxCollider>().enabled = false;				
				FindObjectOfType<Scene6>().cut_d10.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;				
			}
			
			if(other.transform.name == "C_Collider11")
			{	
				other.GetComponent<BoxCollider>().enabled = false;				
				FindObjectOfType<Scene6>().cut_d11.SetActive(false);
				FindObjectOfType<Scene6>().cuts += 1;			
			}
		}		
		
		// Completes on the first touch of Coin. The coin is hidden by alpha 0 instead of being
		// destroyed, the picker shows coin-picker-1, and Scene5 is told to end the drag and run
		// coin_picker_drag.
		if(gameObject.transform.name == "Coin_Picker")
		{
			if(other.transform.name == "Coin")
			{	
				other.GetComponent<BoxCollider>().enabled = false;
				FindObjectOfType<Scene5>().dragdestroy(gameObject);
				other.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
				gameObject.GetComponent<tk2dSprite>().SetSprite("coin-picker-1");
				FindObjectOfType<Scene5>().coin_picker_drag();
			}
		}
		// Each of Pore1 to Pore4 switches to the pore-2 sprite, hides its own indicator and adds 1
		// to Scene6.pore.
		if(gameObject.transform.name == "Laser")
		{
			if(other.transform.name == "Pore1")
			{				
				other.GetComponent<BoxCollider>().enabled = false;
				other.GetComponent<tk2dSprite>().SetSprite("pore-2");				
				GameObject.Find("Pore1_Indication").GetComponent<iTween>().enabled = false;
				GameObject.Find("Pore1_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
				FindObjectOfType<Scene6>().pore += 1;									
			}
			
			if(other.transform.name == "Pore2")
			{				
				other.GetComponent<BoxCollider>().enabled = false;
				other.GetComponent<tk2dSprite>().SetSprite("pore-2");				
				GameObject.Find("Pore2_Indication").GetComponent<iTween>().enabled = false;
				GameObject.Find("Pore2_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
				FindObjectOfType<Scene6>().pore += 1;									
			}
			
			if(other.transform.name == "Pore3")
			{				
				other.GetComponent<BoxCollider>().enabled = false;
				other.GetComponent<tk2dSprite>().SetSprite("pore-2");				
				GameObject.Find("Pore3_Indication").GetComponent<iTween>().enabled = false;
				GameObject.Find("Pore3_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
				FindObjectOfType<Scene6>().pore += 1;									
			}
			
			if(other.transform.name == "Pore4")
			{				
				other.GetComponent<BoxCollider>().enabled = false;
				other.GetComponent<tk2dSprite>().SetSprite("pore-2");				
				GameObject.Find("Pore4_Indication").GetComponent<iTween>().enabled = false;
				GameObject.Find("Pore4_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
				FindObjectOfType<Scene6>().pore += 1;									
			}
		}
		// Stitches in a fixed order. Each Cut_Again_ColliderN hit disables itself, shows
		// body-stich-N on Cut and switches on collider N+1 for the next hit. Disabling only the
		// collider component keeps its GameObject active, so Find still locates it.
		if(gameObject.transform.name == "Needle")
		{
			if(other.transform.name == "Cut_Again_Collider1")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-1");
				GameObject.Find("Cut_Again_Collider2").GetComponent<BoxCollider>().enabled = true;
			}
			if(other.transform.name == "Cut_Again_Collider2")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-2");
				GameObject.Find("Cut_Again_Collider3").GetComponent<BoxCollider>().enabled = true;
			}
			if(other.transform.name == "Cut_Again_Collider3")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-3");
				GameObject.Find("Cut_Again_Collider4").GetComponent<BoxCollider>().enabled = true;
			}
			if(other.transform.name == "Cut_Again_Collider4")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-4");
				GameObject.Find("Cut_Again_Collider5").GetComponent<BoxCollider>().enabled = true;
			}
			if(other.transform.name == "Cut_Again_Collider5")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-5");
				GameObject.Find("Cut_Again_Collider6").GetComponent<BoxCollider>().enabled = true;
			}
			if(other.transform.name == "Cut_Again_Collider6")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-6");
				GameObject.Find("Cut_Again_Collider7").GetComponent<BoxCollider>().enabled = true;
			}
			if(other.transform.name == "Cut_Again_Collider7")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-7");
				GameObject.Find("Cut_Again_Collider8").GetComponent<BoxCollider>().enabled = true;
			}
			// The eighth hit finishes the step: the drag is ended on Scene6, the needle is sent to
			// x 10 with iTween, and needle_drag is reported.
			if(other.transform.name == "Cut_Again_Collider8")
			{
				other.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-8");
				FindObjectOfType<Scene6>().dragdestroy(gameObject);
				iTween.MoveTo(GameObject.Find("Needle"),iTween.Hash("x",10f));	
				FindObjectOfType<Scene6>().needle_drag();
			}
		}
	}
	
	/// <summary>
	/// Runs on release whether or not a target was reached. It shows the cursor and returns the
	/// object to the position saved on press. It then undoes each tool's press changes: indicators
	/// go back to alpha 1 with iTween on, and the Marker, Blade, Laser and Needle colliders return
	/// to their full size.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		// The saved position is restored before any branch runs, overwriting wherever the drag
		// left the object.
		gameObject.transform.position = pos;
		
		if(gameObject.transform.name == "Marker")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			gameObject.GetComponent<BoxCollider>().size = new Vector2(2.04f,1.008f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0f,0f);			
		}
		
		if(gameObject.transform.name == "Injection")
		{	
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("Injection_Indication").GetComponent<iTween>().enabled = true;	
			
		}
	
		
		// The indicator is shown, then the cap is moved back to (-0.017, 0.093) with a
		// zero-duration tween. Its rotation is animated back to 0 and its scale reset to 1, and
		// finally it is reparented under Liquid1.
		if(gameObject.transform.name == "Liquid1")
		{
			GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("Liquid1_Indication").GetComponent<iTween>().enabled = true;	
			
			GameObject.Find("Liquid1_cap").transform.DOLocalMove(new Vector2(-0.017f, 0.093f),0f, false);
			iTween.RotateTo(GameObject.Find("Liquid1_cap"),iTween.Hash("z",0f));	
			GameObject.Find("Liquid1_cap").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("Liquid1_cap").transform.parent = GameObject.Find("Liquid1").transform;
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
		}
		
		if(gameObject.transform.name == "Liquid2")
		{			
			GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("Liquid2_Indication").GetComponent<iTween>().enabled = true;	

			GameObject.Find("Liquid2_cap").transform.DOLocalMove(new Vector2(-0.017f, 0.093f),0f, false);
			iTween.RotateTo(GameObject.Find("Liquid2_cap"),iTween.Hash("z",0f));	 
			GameObject.Find("Liquid2_cap").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("Liquid2_cap").transform.parent = GameObject.Find("Liquid2").transform;
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
		}
		
		if(gameObject.transform.name == "Cotton")
		{		
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Cotton_Indication").GetComponent<iTween>().enabled = true;	
			GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		}
	
		
		if(gameObject.transform.name == "Cotton2")
		{			
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Cotton2_Indication").GetComponent<iTween>().enabled = true;	
			GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		}
		
		// Reactivates the indicator through the Scene6 reference before re-enabling its iTween,
		// and restores the 1.056 by 1.896 collider centred on the blade.
		if(gameObject.transform.name == "Blade")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			FindObjectOfType<Scene6>().blade_ind.SetActive(true);
			FindObjectOfType<Scene6>().blade_ind.GetComponent<iTween>().enabled = true;			
			gameObject.GetComponent<BoxCollider>().size = new Vector2(1.056f,1.896f);
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0f,0f);			
		}
		
		if(gameObject.transform.name == "Opener1")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("Opener_Indication").GetComponent<iTween>().enabled = true;
		}
		
		if(gameObject.transform.name == "Opener2")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
		}
		
		// Also stops Laser_Sound, which was started on press.
		if(gameObject.transform.name == "Laser")
		{
			GameObject.Find("Laser_Sound").GetComponent<AudioSource>().Stop();
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			gameObject.GetComponent<tk2dSprite>().SetSprite("laser-2");
			gameObject.GetComponent<BoxCollider>().center =  new Vector2(-0.29f, -0.2649999f);	
			gameObject.GetComponent<BoxCollider>().size =  new Vector2(2.06f, 10.01f);			
		}
		
		// Stops the particles and sound started on press, even when cleaning was not finished.
		if(gameObject.transform.name == "Bacteria_Cleaner")
		{				
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("Bacteria_Indication").GetComponent<iTween>().enabled = true;	
			GameObject.Find("Bacteria_Particle").GetComponent<ParticleSystem>().Stop();		
			GameObject.Find("Bacteria_Cleaner_Sound").GetComponent<AudioSource>().Stop();
		}
		
		if(gameObject.transform.name == "Tube")
		{			
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			if(FindObjectOfType<Scene6>().tube == 0)
			{
				GameObject.Find("Tube_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
				GameObject.Find("Tube_Indication").GetComponent<iTween>().enabled = true;
			}
		}
		
		if(gameObject.transform.name == "Needle")
		{
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Needle_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("Needle_Indication").GetComponent<iTween>().enabled = true;	
			gameObject.GetComponent<BoxCollider>().center = new Vector2(0f,0f);			
			gameObject.GetComponent<BoxCollider>().size = new Vector3(2.18f,0.65f,1f);				
		}
		
		if(gameObject.transform.name == "Bandage1")
		{			
			FindObjectOfType<Scene6>().Scalebuttoneffect(gameObject);
			GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			GameObject.Find("Bandage_Indication").GetComponent<iTween>().enabled = true;
		}
		// Raised last, after the object has been moved back and the press changes undone.
		if (ActionUpEvent != null)
    	{
            ActionUpEvent();
        }
	}

	
}

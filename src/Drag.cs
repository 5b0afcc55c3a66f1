/*
 * Lets the player drag an object with the mouse and always returns it to its press position on
 * release. Behaviour depends on the object's name, and each branch calls the SceneThree
 * controller. On press, a branch calls Scalebuttoneffectdestroy and hides that tool's indication
 * sprite. On release, it calls Scalebuttoneffect and shows the sprite again. A tool reaches its
 * target in one of two ways: Thermameter and Mask by entering a fixed world rectangle while
 * dragged, the others through trigger contact. Either way this calls dragdestroy, then a per-tool
 * handler. The three events let other code react to press, move and release, each raised after the
 * name-based handling.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour 
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint in both press and drag.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Gap between the object and the pointer at press; adding it back while dragging keeps the
    /// grab point under the pointer instead of snapping the object's centre there.
    /// </summary>
    private Vector3 offset;
	/// <summary>
	/// Position at press, restored in OnMouseUp so the object goes back there after every release.
	/// </summary>
	Vector3 pos;
	/// <summary>
	/// Picks the injection hint: 0 means Injection_Indication1, any other value means
	/// Injection_Indication3, both on press and on release.
	/// </summary>
	public int i;

    /// <summary>
    /// Raised with no arguments at the end of press, drag and release; each is null-checked, so no
    /// subscribers is allowed.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void OnMouseDown()
    {
        // Worked out before any movement so the first drag frame already uses the right offset.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); 
        Cursor.visible = true;
		pos=gameObject.transform.position;
				
				// Plays for every draggable, whatever its name.
				GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();

				// Names are compared exactly, so an object whose name matches none of these
				// branches gets only the pick sound and the events.
				if(this.gameObject.transform.name=="Thermameter")
				{
					FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(this.gameObject);
					
					// The hint's tween is disabled and its sprite set to alpha 0 while the tool is
					// held; OnMouseUp sets alpha 1 and re-enables the tween.
					GameObject.Find("Thermameter_Indication").GetComponent<iTween>().enabled=false;
					GameObject.Find("Thermameter_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
				}
				if(this.gameObject.transform.name=="Mask")
				{
					FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(this.gameObject);
					
					GameObject.Find("Mask_Indication").GetComponent<iTween>().enabled=false;
					GameObject.Find("Mask_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
				}
				if(this.gameObject.transform.name=="Heart_Checker")
				{
					FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(this.gameObject);
				}
				if(this.gameObject.transform.name=="Injection")
				{
					FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(this.gameObject);
					
					if(i==0)
					{
						GameObject.Find("Injection_Indication1").GetComponent<iTween>().enabled=false;
						GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
					}
					else
					{
						GameObject.Find("Injection_Indication3").GetComponent<iTween>().enabled=false;
						GameObject.Find("Injection_Indication3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
					}

				}
				if(this.gameObject.transform.name=="Injection_Filler")
				{
					FindObjectOfType<SceneThree>().Scalebuttoneffectdestroy(this.gameObject);
					
					GameObject.Find("Filler_Indication").GetComponent<iTween>().enabled=false;
					GameObject.Find("Filler_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
				}
        if (ActionDownEvent != null) 
        {
            ActionDownEvent();
        }
    }
		
    
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Example: grabbed 0.3 units right of centre, offset is -0.3 on x, so the centre stays 0.3
        // left of the pointer.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset; 
		transform.position = curPosition;

				if(this.gameObject.transform.name=="Thermameter")
				{
					// The nested checks form an open rectangle, x in (-0.9, 1.96) and y in (0.74,
					// 2.48). Every drag frame inside it calls dragdestroy, then thermameter_drag.
					if(base.transform.position.x > -0.9f)
					{
						if(base.transform.position.x < 1.96f)
						{
							if(base.transform.position.y < 2.48f)
							{
								if(base.transform.position.y > 0.74f)
								{
									FindObjectOfType<SceneThree>().dragdestroy(this.gameObject);
									FindObjectOfType<SceneThree>().thermameter_drag();
								}
							}
						}
					}	
				}
				if(this.gameObject.transform.name=="Mask")
				{
					// Same test for the mask, with x in (-0.65, 0.71) and y in (-0.46, 1.52).
					if(base.transform.position.x > -0.65f)
					{
						if(base.transform.position.x < 0.71f)
						{
							if(base.transform.position.y < 1.52f)
							{
								if(base.transform.position.y > -0.46f)
								{
									FindObjectOfType<SceneThree>().dragdestroy(this.gameObject);
									FindObjectOfType<SceneThree>().mask_drag();
								}
							}
						}
					}	
				}
		
        if (ActionMoveEvent != null) 
        {
            ActionMoveEvent();
        }
    }

    /// <summary>
    /// Unity reports trigger contacts only when one side is a trigger and one has a Rigidbody; the
    /// required BoxCollider gives this side its collider.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
				if(this.gameObject.transform.name=="Heart_Checker")
				{
					if(other.transform.name=="Heart_Indication")
					{
						// The heart target is destroyed before the calls, so this match can happen
						// once.
						Destroy(other.gameObject);
						
						FindObjectOfType<SceneThree>().dragdestroy(this.gameObject);
						
						FindObjectOfType<SceneThree>().heart_checker_drag();
					}
				}
				if(this.gameObject.transform.name=="Injection")
				{
					if(other.transform.name=="Injection_Bg")
					{						
						FindObjectOfType<SceneThree>().dragdestroy(this.gameObject);
						
						FindObjectOfType<SceneThree>().injection_drag();
					}
					// A second target for the injection: disabling the hand's BoxCollider stops
					// further contacts with it before injection_drag_again runs.
					if(other.transform.name=="Hand_Collider")
					{		
						other.GetComponent<BoxCollider>().enabled=false;
						
						FindObjectOfType<SceneThree>().dragdestroy(this.gameObject);
						
						FindObjectOfType<SceneThree>().injection_drag_again();
					}
				}
				if(this.gameObject.transform.name=="Injection_Filler")
				{
					if(other.transform.name=="Injection_Bg")
					{						
						FindObjectOfType<SceneThree>().dragdestroy(this.gameObject);
						
						FindObjectOfType<SceneThree>().injection_filler_drag();
					}
				}
    }
	
    void OnMouseUp()
    { 
        Cursor.visible = true;
		// Runs on every release, including one after a target was reached, before the name-based
		// calls below.
		gameObject.transform.position=pos;
		
				// Mirrors OnMouseDown: Scalebuttoneffect replaces Scalebuttoneffectdestroy, and
				// each hint gets alpha 1 before its tween is re-enabled.
				if(this.gameObject.transform.name=="Thermameter")
				{	
					FindObjectOfType<SceneThree>().Scalebuttoneffect(this.gameObject);
					
					GameObject.Find("Thermameter_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1);
					GameObject.Find("Thermameter_Indication").GetComponent<iTween>().enabled=true;
				}
				if(this.gameObject.transform.name=="Mask")
				{
					FindObjectOfType<SceneThree>().Scalebuttoneffect(this.gameObject);
					
					GameObject.Find("Mask_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1);
					GameObject.Find("Mask_Indication").GetComponent<iTween>().enabled=true;
				}
				if(this.gameObject.transform.name=="Heart_Checker")
				{
					FindObjectOfType<SceneThree>().Scalebuttoneffect(this.gameObject);
				}
				if(this.gameObject.transform.name=="Injection")
				{
					FindObjectOfType<SceneThree>().Scalebuttoneffect(this.gameObject);
					
					if(i==0)
					{
						GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1);
						GameObject.Find("Injection_Indication1").GetComponent<iTween>().enabled=true;
					}
					else
					{
						GameObject.Find("Injection_Indication3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1);
						GameObject.Find("Injection_Indication3").GetComponent<iTween>().enabled=true;
					}

				}
				if(this.gameObject.transform.name=="Injection_Filler")
				{
					FindObjectOfType<SceneThree>().Scalebuttoneffect(this.gameObject);
					
					GameObject.Find("Filler_Indication").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1);
					GameObject.Find("Filler_Indication").GetComponent<iTween>().enabled=true;
				}

				if (ActionUpEvent != null) 
				{
					ActionUpEvent();
				}
    }
	
}

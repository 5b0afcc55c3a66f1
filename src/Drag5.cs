/*
 * Lets the player drag this object with the mouse, then snaps it back to where the press began.
 * Objects named "X_Ray_Machine" or "Medicine3" also work with the Scene9 or Scene10 controller.
 * Pressing hides their indication sprite and stops its iTween. Dragging into a fixed rectangle
 * calls that scene's drag methods. Releasing restores the scale effect and the indication. Each
 * mouse phase then raises its matching event.
 */
#pragma warning disable CS0618 // Type or member is obsolete
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag5 : MonoBehaviour
{
    private Vector3 offset;
    private Vector3 pos;
    private Vector3 screenPoint;
    public int s;

    private void OnMouseDown()
    {
        // Keeps the gap between the object and the grab point, so the object does not jump to put
        // its pivot under the cursor.
        offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        // Start position, restored on release.
        pos = base.gameObject.transform.position;
        GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();
        if (base.gameObject.transform.name == "X_Ray_Machine")
        {
            UnityEngine.Object.FindObjectOfType<Scene9>().Scalebuttoneffectdestroy(base.gameObject);
            GameObject.Find("X_Ray_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("X_Ray_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (base.gameObject.transform.name == "Medicine3")
        {
            UnityEngine.Object.FindObjectOfType<Scene10>().Scalebuttoneffectdestroy(base.gameObject);
            GameObject.Find("Medicine_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Medicine_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (this.ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
    }

    private void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Example: object at (1,0) and press mapped to (0.5,0) give offset (0.5,0); a cursor at
        // (2,0) moves the object to (2.5,0).
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        if (base.gameObject.transform.name == "X_Ray_Machine")
        {
            // Bounds are exclusive: x in (-1.5, 2.64), y in (-4.83, -0.64). A position like (0,-2)
            // triggers. This runs on every drag frame while inside, so both Scene9 calls can
            // repeat.
            if (base.transform.position.x > -1.5f)
            {
                if (base.transform.position.x < 2.64f)
                {
                    if (base.transform.position.y < -0.64f)
                    {
                        if (base.transform.position.y > -4.83f)
                        {
                            UnityEngine.Object.FindObjectOfType<Scene9>().dragdestroy(base.gameObject);
                            UnityEngine.Object.FindObjectOfType<Scene9>().x_ray_drag();
                        }
                    }
                }
            }
        }
        if (base.gameObject.transform.name == "Medicine3")
        {
            // Exclusive box x in (-0.62, 0.62), y in (-0.74, 0.32); the same per-frame repetition
            // applies.
            if (base.transform.position.x > -0.62f)
            {
                if (base.transform.position.x < 0.62f)
                {
                    if (base.transform.position.y < 0.32f)
                    {
                        if (base.transform.position.y > -0.74f)
                        {
                            UnityEngine.Object.FindObjectOfType<Scene10>().dragdestroy(base.gameObject);
                            UnityEngine.Object.FindObjectOfType<Scene10>().medicine_drag();
                        }
                    }
                }
            }
        }
        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
    }

    private void OnMouseUp()
    {
        Cursor.visible = true;
        // The object returns to its start even after reaching the target area. A drop takes effect
        // only through the calls made while dragging.
        base.gameObject.transform.position = this.pos;
        if (base.gameObject.transform.name == "X_Ray_Machine")
        {
            UnityEngine.Object.FindObjectOfType<Scene9>().Scalebuttoneffect(base.gameObject);
            // Alpha 1 shows the indication again, undoing the transparent colour set on press.
            GameObject.Find("X_Ray_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("X_Ray_Indication").GetComponent<iTween>().enabled = true;
        }
        if (base.gameObject.transform.name == "Medicine3")
        {
            UnityEngine.Object.FindObjectOfType<Scene10>().Scalebuttoneffect(base.gameObject);
            GameObject.Find("Medicine_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Medicine_Indication").GetComponent<iTween>().enabled = true;
        }
        // An event with no subscribers is null, hence the check before invoking.
        if (this.ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }

    public event Action ActionDownEvent;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;
}

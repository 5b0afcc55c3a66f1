/*
 * Lets the player pick up and drag a tool object, then reacts according to the object's name.
 * OnMouseDown records the grab offset and the start position, plays a pick sound and hides the
 * tool's indicator. OnMouseDrag moves the object with the pointer; for tools with a target area,
 * it calls Scene5 or gradually changes other sprites while the object is inside a fixed rectangle.
 * OnTriggerEnter handles the contact-driven tools Marker, Blade, Coin_Picker and Needle, and
 * OnMouseUp returns the object to its start and restores its indicator and collider. The fields
 * offset and pos are set on press and read on drag and release, while counters and references live
 * on the Scene5 component. Each handler raises its matching event after its own work.
 */
using UnityEngine;
using System;
using DG.Tweening;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects whose collider is hit by the
/// pointer ray. The attribute makes sure a BoxCollider is present, and the Marker, Blade and Needle
/// branches also resize it.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
{
    /// <summary>
    /// Only the z component is read, as the depth handed to Camera.main.ScreenToWorldPoint in both
    /// OnMouseDown and OnMouseDrag. Nothing in this class assigns it, so press and drag always map
    /// the pointer at the same depth and the offset stays consistent between them.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Difference between the object's world position and the pointer's world point at press time.
    /// Adding it back during drag keeps the grab point under the pointer instead of snapping the
    /// object's origin to it. Example: object at (1, 2) and pointer at (0.5, 1.5) give offset (0.5,
    /// 0.5); when the pointer reaches (0, 0), the object is placed at (0.5, 0.5).
    /// </summary>
    private Vector3 offset;

    public int s;

    /// <summary>
    /// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp respectively, after the
    /// name-specific work. Each handler checks for null first, so having no subscribers is fine.
    /// ActionMoveEvent fires once per drag frame.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// World position captured on press; OnMouseUp writes it back, so each release puts the object
    /// back where it was picked up.
    /// </summary>
    private Vector3 pos;


    /// <summary>
    /// Runs once when the pointer presses on this object's collider. It must set offset before any
    /// drag frame, because OnMouseDrag adds it to every position it computes.
    /// </summary>
    void OnMouseDown()
    {
        offset =  gameObject.transform.position -
                  Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        // Saved before any branch touches the object, so OnMouseUp receives the untouched start
        // position.
        pos = gameObject.transform.position;

        // GameObject.Find searches only active objects and returns null when none matches, and
        // GetComponent on that null throws. Pick_Sound must therefore be active for any press to
        // get past this line, and the same holds for every object looked up by name below.
        GameObject.Find("Pick_Sound").GetComponent<AudioSource>().Play();

        // Shrinks the collider to a small box away from the center for the length of the drag, so
        // only that region enters the Collider triggers handled in OnTriggerEnter. Every tool that
        // calls Scalebuttoneffectdestroy here has a matching Scalebuttoneffect call in OnMouseUp.
        if (gameObject.transform.name == "Marker")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            gameObject.GetComponent<BoxCollider>().size = new Vector2(0.14f, 0.12f);
            gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.94f, -0.34f);
        }


        // The indicator is hidden by disabling its iTween component and setting alpha to 0 rather
        // than deactivating it. This keeps it findable by GameObject.Find in OnMouseUp, where it
        // is shown again; a deactivated object would make that Find return null.
        if (gameObject.transform.name == "Injection")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Injection_Indication").GetComponent<iTween>().enabled=false;
            GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        }
        // Reparents the cap from under the bottle to Scene_5 so it no longer follows the bottle
        // while it is dragged. Setting transform.parent keeps the world position. DOLocalMove with
        // a duration of 0 then targets a fixed local spot within Scene_5, and iTween turns the cap
        // to z 179.831 degrees.
        if (gameObject.transform.name == "Liquid1")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Liquid1_cap").transform.parent = GameObject.Find("Scene_5").transform;
            GameObject.Find("Liquid1_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Liquid1_cap").transform.DOLocalMove(new Vector2(-0.9783528f, -3.685915f), 0);
            iTween.RotateTo(GameObject.Find("Liquid1_cap"), iTween.Hash("z", 179.831f));
        }
        // Same sequence as Liquid1, applied to Liquid2_cap with the same target position and
        // angle.
        if (gameObject.transform.name == "Liquid2")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Liquid2_cap").transform.parent = GameObject.Find("Scene_5").transform;
            GameObject.Find("Liquid2_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Liquid2_cap").transform.DOLocalMove(new Vector2(-0.9783528f, -3.685915f), 0);
            iTween.RotateTo(GameObject.Find("Liquid2_cap"), iTween.Hash("z", 179.831f));
        }

        // Only the indicator is hidden here; the cotton's visible effect comes from its
        // OnMouseDrag branch acting on Liquid1_Chest.
        if (gameObject.transform.name == "Cotton")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Cotton_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        }

        // Works on Cotton2_Indication; its drag branch changes Liquid2_Chest.
        if (gameObject.transform.name == "Cotton2")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Cotton2_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        }

        // Reaches the indicator through Scene5's blade_ind reference instead of GameObject.Find.
        // That is what lets this branch deactivate it with SetActive(false) and still reach it
        // again in OnMouseUp. The collider shrinks to 0.04 by 0.18 centered at (-0.5, 0.81), so
        // only that strip enters the C_Collider triggers.
        if (gameObject.transform.name == "Blade")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            FindObjectOfType<Scene5>().blade_ind.GetComponent<iTween>().enabled = false;

            FindObjectOfType<Scene5>().blade_ind.SetActive(false);
            gameObject.GetComponent<BoxCollider>().size = new Vector2(0.04f, 0.18f);
            gameObject.GetComponent<BoxCollider>().center = new Vector2(-0.5f, 0.81f);
        }

        // Opener1 and Opener2 share no indicator handling: only Opener1 hides and restores
        // Opener_Indication.
        if (gameObject.transform.name == "Opener1")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Opener_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }

        if (gameObject.transform.name == "Opener2")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
        }

        // Starts the particle effect and the cleaning sound at press. They are stopped either by
        // the finishing branch in OnMouseDrag or on release in OnMouseUp.
        if (gameObject.transform.name == "Bacteria_Cleaner")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Bacteria_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Bacteria_Particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Bacteria_Cleaner_Sound").GetComponent<AudioSource>().Play();
        }

        // Starts Food_Cleaner_Sound at press; both the finishing branch in OnMouseDrag and
        // OnMouseUp stop it.
        if (gameObject.transform.name == "Food_Sucker")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Food_Sucker_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Food_Sucker_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Food_Cleaner_Sound").GetComponent<AudioSource>().Play();
        }
        // Only the indicator changes here; taking the coin happens in OnTriggerEnter when the
        // picker touches an object named Coin.
        if (gameObject.transform.name == "Coin_Picker")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Coin_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Coin_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }


        // While the needle is held, the collider shrinks to 0.14 by 0.09 centered at (-1, -0.27),
        // so only that region enters the Cut_Again_Collider triggers. OnMouseUp restores 2.18 by
        // 0.65 at the center.
        if (gameObject.transform.name == "Needle")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Needle_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Needle_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

            gameObject.GetComponent<BoxCollider>().size = new Vector3(0.14f, 0.09f, 1);
            gameObject.GetComponent<BoxCollider>().center = new Vector2(-1, -0.27f);
        }

        // The bandage's target rectangle is tested in OnMouseDrag.
        if (gameObject.transform.name == "Bandage1")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffectdestroy(gameObject);
            GameObject.Find("Bandage_Indication").GetComponent<iTween>().enabled = false;
            GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        }


        // Raised after the indicator is hidden and any collider resized, so subscribers see that
        // state.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }


    /// <summary>
    /// Called every frame while the button stays down after a press on this collider. Each tool's
    /// test is a nested set of strict comparisons that forms an axis-aligned rectangle in world
    /// space. The test uses the position just assigned, so a point exactly on an edge counts as
    /// outside.
    /// </summary>
    void OnMouseDrag()
    {
        // Uses the same screenPoint.z depth and the offset from OnMouseDown, so the object keeps
        // its grab point under the pointer.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;


        // Target rectangle is x in (-0.7, 1.58) and y in (-2.20, 0.53). For example, (0, 0) is
        // inside and triggers both Scene5 calls, while (2, 0) fails the first upper x test.
        // Because OnMouseDrag runs every frame, the calls are made again on each frame the object
        // stays inside.
        if (gameObject.transform.name == "Injection")
        {
            if (transform.position.x >  -0.7f)
            {
                if (transform.position.x < 1.58f)
                {
                    if (transform.position.y < 0.53f)
                    {
                        if (transform.position.y > -2.20f)
                        {
                            FindObjectOfType<Scene5>().dragdestroy(gameObject);
                            FindObjectOfType<Scene5>().injection_drag();
                        }
                    }
                }
            }
        }
    

        // Liquid1, Liquid2, Cotton and Cotton2 share the rectangle x in (-1.04, 1.35), y in
        // (-2.07, 0.72).
        if (gameObject.transform.name == "Liquid1")
        {

            if (transform.position.x > -1.04f)
            {
                if (transform.position.x < 1.35f)
                {
                    if (transform.position.y < 0.72f)
                    {
                        if (transform.position.y > -2.07f)
                        {
                            FindObjectOfType<Scene5>().dragdestroy(gameObject);
                            FindObjectOfType<Scene5>().liquid1_drag();
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Liquid2")
        {

            if (transform.position.x > -1.04f)
            {
                if (transform.position.x < 1.35f)
                {
                    if (transform.position.y < 0.72f)
                    {
                        if (transform.position.y > -2.07f)
                        {
                            FindObjectOfType<Scene5>().dragdestroy(gameObject);
                            FindObjectOfType<Scene5>().liquid2_drag();
                        }
                    }
                }
            }
        }

        // Each frame inside the rectangle starts a new iTween.ScaleTo toward the chest sprite's
        // current scale plus 0.1, and lowers its alpha by 0.005 while forcing RGB to white. From
        // alpha 1, about 200 frames inside bring it to 0. The subtraction keeps going past 0 for
        // as long as the drag stays inside.
        if (gameObject.transform.name == "Cotton")
        {
            if (transform.position.x > -1.04f)
            {
                if (transform.position.x < 1.35f)
                {
                    if (transform.position.y < 0.72f)
                    {
                        if (transform.position.y > -2.07f)
                        {
                            iTween.ScaleTo(GameObject.Find("Liquid1_Chest"), iTween.Hash("x", GameObject.Find("Liquid1_Chest").transform.localScale.x + 0.1f, "y", GameObject.Find("Liquid1_Chest").transform.localScale.y + 0.1f));
                            GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color.a - 0.005f);
                        }
                    }
                }
            }
        }

        // Same as Cotton, applied to Liquid2_Chest.
        if (gameObject.transform.name == "Cotton2")
        {

            if (transform.position.x > -1.04f)
            {
                if (transform.position.x < 1.35f)
                {
                    if (transform.position.y < 0.72f)
                    {
                        if (transform.position.y > -2.07f)
                        {
                            iTween.ScaleTo(GameObject.Find("Liquid2_Chest"), iTween.Hash("x", GameObject.Find("Liquid2_Chest").transform.localScale.x + 0.1f, "y", GameObject.Find("Liquid2_Chest").transform.localScale.y + 0.1f));
                            GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color.a - 0.005f);
                        }
                    }
                }
            }
        }

        // Opener1 and Opener2 share the rectangle x in (-1.67, 2.16), y in (-2.02, 1.24) and
        // differ only in which Scene5 callback they call.
        if (gameObject.transform.name == "Opener1")
        {

            if (transform.position.x > -1.67f)
            {
                if (transform.position.x < 2.16f)
                {
                    if (transform.position.y < 1.24f)
                    {
                        if (transform.position.y > -2.02f)
                        {
                            FindObjectOfType<Scene5>().dragdestroy(gameObject);
                            FindObjectOfType<Scene5>().opener1_drag();
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Opener2")
        {

            if (transform.position.x > -1.67f)
            {
                if (transform.position.x < 2.16f)
                {
                    if (transform.position.y < 1.24f)
                    {
                        if (transform.position.y > -2.02f)
                        {
                            FindObjectOfType<Scene5>().dragdestroy(gameObject);
                            FindObjectOfType<Scene5>().opener2_drag();
                        }
                    }
                }
            }
        }

        // Rectangle x in (-0.59, 2.98), y in (-2.48, 3.51), the same one Food_Sucker uses.
        if (gameObject.transform.name == "Bacteria_Cleaner")
        {
            if (transform.position.x > -0.59f)
            {
                if (transform.position.x < 2.98f)
                {
                    if (transform.position.y < 3.51f)
                    {
                        if (transform.position.y > -2.48f)
                        {
                            // While all three fade sprites still have alpha of at least 0, each
                            // frame inside fades them by 0.005 and starts a shrink of Bacteria4
                            // and Bacteria5 by 0.05 from their current scale. The check runs
                            // before the subtraction. Starting from alpha 1, roughly 200 fading
                            // frames pass before any alpha is seen below 0 and the finishing
                            // branch runs instead.
                            if (GameObject.Find("Bacteria1").GetComponent<tk2dSprite>().color.a >= 0f &&
                                GameObject.Find("Bacteria2").GetComponent<tk2dSprite>().color.a >= 0f &&
                                GameObject.Find("Bacteria3").GetComponent<tk2dSprite>().color.a >= 0f)
                            {
                                GameObject.Find("Bacteria1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Bacteria1").GetComponent<tk2dSprite>().color.a - 0.005f);
                                GameObject.Find("Bacteria2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Bacteria2").GetComponent<tk2dSprite>().color.a - 0.005f);
                                GameObject.Find("Bacteria3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Bacteria3").GetComponent<tk2dSprite>().color.a - 0.005f);
                                iTween.ScaleTo(GameObject.Find("Bacteria4"), iTween.Hash("x", GameObject.Find("Bacteria4").transform.localScale.x - 0.05f, "y", GameObject.Find("Bacteria4").transform.localScale.y - 0.05f));
                                iTween.ScaleTo(GameObject.Find("Bacteria5"), iTween.Hash("x", GameObject.Find("Bacteria5").transform.localScale.x - 0.05f, "y", GameObject.Find("Bacteria5").transform.localScale.y - 0.05f));
                            }
                            else
                            {
                                // Finishing branch: ends the drag through Scene5, stops the effect
                                // and sound started in OnMouseDown, and destroys the two shrinking
                                // objects. It then sends the cleaner toward x = 10 and notifies
                                // Scene5. Unity's Destroy takes effect at the end of the current
                                // frame, not immediately.
                                FindObjectOfType<Scene5>().dragdestroy(gameObject);
                                GameObject.Find("Bacteria_Particle").GetComponent<ParticleSystem>().Stop();
                                GameObject.Find("Bacteria_Cleaner_Sound").GetComponent<AudioSource>().Stop();
                                Destroy(GameObject.Find("Bacteria4"));
                                Destroy(GameObject.Find("Bacteria5"));
                                iTween.MoveTo(gameObject, iTween.Hash("x", 10f));
                                FindObjectOfType<Scene5>().bacteria_cleaner_drag();
                            }
                        }
                    }
                }
            }
        }

        if (gameObject.transform.name == "Food_Sucker")
        {
            if (transform.position.x > -0.59f)
            {
                if (transform.position.x < 2.98f)
                {
                    if (transform.position.y < 3.51f)
                    {
                        if (transform.position.y > -2.48f)
                        {
                            // Tests each food object's current localScale.x, which moves toward
                            // its target as the earlier iTween animations run. Every frame inside
                            // starts a new shrink of all ten by 0.05 in x and y from their present
                            // scale. As soon as any one has x scale below 0, the finishing branch
                            // runs.
                            if (GameObject.Find("Food1").transform.localScale.x >= 0f &&
                                GameObject.Find("Food2").transform.localScale.x >= 0f &&
                                GameObject.Find("Food3").transform.localScale.x >= 0f &&
                                GameObject.Find("Food4").transform.localScale.x >= 0f &&
                                GameObject.Find("Food5").transform.localScale.x >= 0f &&
                                GameObject.Find("Food6").transform.localScale.x >= 0f &&
                                GameObject.Find("Food7").transform.localScale.x >= 0f &&
                                GameObject.Find("Food8").transform.localScale.x >= 0f &&
                                GameObject.Find("Food9").transform.localScale.x >= 0f &&
                                GameObject.Find("Food10").transform.localScale.x >= 0f)
                            {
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
                                // Builds the names Food1 through Food10 from the loop counter,
                                // matching the ten objects checked above. If any of those names is
                                // missing, the check above throws before this point, because
                                // GameObject.Find returns null.
                                FindObjectOfType<Scene5>().dragdestroy(gameObject);
                                for (int i = 1; i <= 10; i++)
                                {
                                    Destroy(GameObject.Find("Food" + i));
                                }
                                GameObject.Find("Food_Cleaner_Sound").GetComponent<AudioSource>().Stop();
                                iTween.MoveTo(gameObject, iTween.Hash("x", 10f));
                                FindObjectOfType<Scene5>().food_sucker_drag();
                            }
                        }
                    }
                }
            }
        }

        // Rectangle x in (-1.42, 1.54), y in (-0.04, 2.33). Marker, Blade, Coin_Picker and Needle
        // have no branch in this method; their progress is handled in OnTriggerEnter.
        if (gameObject.transform.name == "Bandage1")
        {
            if (transform.position.x > -1.42f)
            {
                if (transform.position.x < 1.54f)
                {
                    if (transform.position.y < 2.33f)
                    {
                        if (transform.position.y > -0.04f)
                        { 
                            FindObjectOfType<Scene5>().dragdestroy(gameObject);
                            FindObjectOfType<Scene5>().bandage_drag();
                        }
                    }
                }
            }
        }

        // Raised after any position-based Scene5 callback of this frame.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    /// <summary>
    /// Unity calls this when this object's collider first overlaps another, provided one of the two
    /// is a trigger and at least one carries a Rigidbody. This object's name selects the tool, and
    /// other.transform.name selects which target was touched.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (gameObject.transform.name == "Marker")
        { 
            // Each of the eleven targets Collider1 to Collider11 first disables its own
            // BoxCollider so a second contact cannot count it again. It then hides Scene5's
            // matching d object, destroys the matching Arrow and adds one to Scene5.mark. Targets
            // can be hit in any order; once all eleven are hit, mark has grown by 11 from its
            // start value.
            if (other.transform.name == "Collider1")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().d1.SetActive(false);
                Destroy(GameObject.Find("Arrow1"));
                FindObjectOfType<Scene5>().mark += 1;
                // print writes the running total to the Unity console after each hit.
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider2")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow2"));
                FindObjectOfType<Scene5>().d2.SetActive(false);
               
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider3")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow3"));
                FindObjectOfType<Scene5>().d3.SetActive(false);
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider4")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow4"));
                FindObjectOfType<Scene5>().d4.SetActive(false);
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider5")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow5"));
                FindObjectOfType<Scene5>().d5.SetActive(false);
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider6")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow6"));
                FindObjectOfType<Scene5>().d6.SetActive(false);
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider7")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow7"));
                FindObjectOfType<Scene5>().d7.SetActive(false);
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider8")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow8"));
                FindObjectOfType<Scene5>().d8.SetActive(false);
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider9")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow9"));
                FindObjectOfType<Scene5>().d9.SetActive(false);
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider10")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow10"));
                FindObjectOfType<Scene5>().d10.SetActive(false);
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
            if (other.transform.name == "Collider11")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                Destroy(GameObject.Find("Arrow11"));
                FindObjectOfType<Scene5>().d11.SetActive(false);
                FindObjectOfType<Scene5>().mark += 1;
                print(FindObjectOfType<Scene5>().mark);
            }
        }

        if (gameObject.transform.name == "Blade")
        {
            // Same pattern as Marker for C_Collider1 to C_Collider11: disable the touched
            // collider, hide Scene5's matching cut_d object and add one to Scene5.cuts. There is
            // no arrow to destroy.
            if (other.transform.name == "C_Collider1")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d1.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider2")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d2.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider3")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d3.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider4")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d4.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider5")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d5.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider6")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d6.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider7")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d7.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider8")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d8.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider9")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d9.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider10")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d10.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
            if (other.transform.name == "C_Collider11")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().cut_d11.SetActive(false);
                FindObjectOfType<Scene5>().cuts += 1;
            }
        }

        if (gameObject.transform.name == "Coin_Picker")
        {
            // Disabling the coin's collider first keeps a later overlap from repeating this. The
            // branch then ends the drag through Scene5, makes the coin fully transparent, switches
            // the picker to sprite coin-picker-1 and calls coin_picker_drag.
            if (other.transform.name == "Coin")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                FindObjectOfType<Scene5>().dragdestroy(gameObject);
                other.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                gameObject.GetComponent<tk2dSprite>().SetSprite("coin-picker-1");
                FindObjectOfType<Scene5>().coin_picker_drag();
            }
        }

        if (gameObject.transform.name == "Needle")
        {
            // The eight Cut_Again_Collider triggers form a chain. Each hit disables that collider,
            // sets the Cut sprite to the matching body-stich image and enables the next collider,
            // so a disabled collider can only be entered after the one before it. Disabling a
            // BoxCollider leaves its object active, so GameObject.Find can still locate the next
            // collider to enable.
            if (other.transform.name == "Cut_Again_Collider1")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-1");
                GameObject.Find("Cut_Again_Collider2").GetComponent<BoxCollider>().enabled = true;
            }
            if (other.transform.name == "Cut_Again_Collider2")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-2");
                GameObject.Find("Cut_Again_Collider3").GetComponent<BoxCollider>().enabled = true;
            }
            if (other.transform.name == "Cut_Again_Collider3")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-3");
                GameObject.Find("Cut_Again_Collider4").GetComponent<BoxCollider>().enabled = true;
            }
            if (other.transform.name == "Cut_Again_Collider4")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-4");
                GameObject.Find("Cut_Again_Collider5").GetComponent<BoxCollider>().enabled = true;
            }
            if (other.transform.name == "Cut_Again_Collider5")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-5");
                GameObject.Find("Cut_Again_Collider6").GetComponent<BoxCollider>().enabled = true;
            }
            if (other.transform.name == "Cut_Again_Collider6")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-6");
                GameObject.Find("Cut_Again_Collider7").GetComponent<BoxCollider>().enabled = true;
            }
            if (other.transform.name == "Cut_Again_Collider7")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-7");
                GameObject.Find("Cut_Again_Collider8").GetComponent<BoxCollider>().enabled = true;
            }
            // The eighth collider enables nothing further; it ends the drag through Scene5, sends
            // the Needle toward x = 10 and calls needle_drag.
            if (other.transform.name == "Cut_Again_Collider8")
            {
                other.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("Cut").GetComponent<tk2dSprite>().SetSprite("body-stich-8");
                FindObjectOfType<Scene5>().dragdestroy(gameObject);
                iTween.MoveTo(GameObject.Find("Needle"), iTween.Hash("x", 10f));
                FindObjectOfType<Scene5>().needle_drag();
            }
        }
    }



    /// <summary>
    /// Runs when the button is released after a press on this object. The object is put back at pos
    /// before the per-tool branches. Those branches undo the indicator hiding, collider resizing,
    /// cap moves and sounds begun in OnMouseDown.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;

        gameObject.transform.position = pos;


        if (gameObject.transform.name == "Marker")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            // Vector2 converts implicitly to Vector3 with z = 0, so the Marker and Blade collider
            // sizes set on release have zero depth. The Needle branch sets z to 1 explicitly.
            gameObject.GetComponent<BoxCollider>().size = new Vector2(2.04f, 1.008f);
            gameObject.GetComponent<BoxCollider>().center = new Vector2(0f, 0f);
        }

        if (gameObject.transform.name == "Injection")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Injection_Indication").GetComponent<iTween>().enabled = true;
        }

        if (gameObject.transform.name == "Liquid1")
        {
            // Reverses the cap changes made at press: local position (-0.017, 0.093), rotation z
            // 0, unit scale, and Liquid1 as parent again so the cap follows the bottle.
            // GameObject.Find("Liquid1") must resolve to the bottle for this reparent.
            GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Liquid1_Indication").GetComponent<iTween>().enabled = true;
            GameObject.Find("Liquid1_cap").transform.DOLocalMove(new Vector2(-0.017f, 0.093f), 0);
            iTween.RotateTo(GameObject.Find("Liquid1_cap"), iTween.Hash("z", 0f));
            GameObject.Find("Liquid1_cap").transform.localScale = Vector2.one;
            GameObject.Find("Liquid1_cap").transform.parent = GameObject.Find("Liquid1").transform;
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
        }

        // Same restore as Liquid1, for Liquid2_cap under Liquid2.
        if (gameObject.transform.name == "Liquid2")
        {
            GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Liquid2_Indication").GetComponent<iTween>().enabled = true;
            GameObject.Find("Liquid2_cap").transform.DOLocalMove(new Vector2(-0.017f, 0.093f), 0);
            iTween.RotateTo(GameObject.Find("Liquid2_cap"), iTween.Hash("z", 0f));
            GameObject.Find("Liquid2_cap").transform.localScale = Vector2.one;
            GameObject.Find("Liquid2_cap").transform.parent = GameObject.Find("Liquid2").transform;
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
        }

        if (gameObject.transform.name == "Cotton")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            GameObject.Find("Cotton_Indication").GetComponent<iTween>().enabled = true;
            GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }

        if (gameObject.transform.name == "Cotton2")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            GameObject.Find("Cotton2_Indication").GetComponent<iTween>().enabled = true;
            GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }

        // Reactivates blade_ind before enabling its iTween, then restores the collider to 1.056 by
        // 1.896 at the center.
        if (gameObject.transform.name == "Blade")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            FindObjectOfType<Scene5>().blade_ind.SetActive(true);
            FindObjectOfType<Scene5>().blade_ind.GetComponent<iTween>().enabled = true;
            gameObject.GetComponent<BoxCollider>().size = new Vector2(1.056f, 1.896f);
            gameObject.GetComponent<BoxCollider>().center = new Vector2(0, 0);
        }

        if (gameObject.transform.name == "Opener1")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Opener_Indication").GetComponent<iTween>().enabled = true;
        }

        if (gameObject.transform.name == "Opener2")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
        }

        // Stops the sound started at press, so releasing before the food is cleared silences it.
        if (gameObject.transform.name == "Food_Sucker")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            GameObject.Find("Food_Sucker_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Food_Sucker_Indication").GetComponent<iTween>().enabled = true;
            GameObject.Find("Food_Cleaner_Sound").GetComponent<AudioSource>().Stop();
        }

        // Stops the particle effect and sound started at press, matching the finishing branch in
        // OnMouseDrag when the release comes first.
        if (gameObject.transform.name == "Bacteria_Cleaner")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Bacteria_Indication").GetComponent<iTween>().enabled = true;
            GameObject.Find("Bacteria_Particle").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("Bacteria_Cleaner_Sound").GetComponent<AudioSource>().Stop();
        }

        if (gameObject.transform.name == "Coin_Picker")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            GameObject.Find("Coin_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Coin_Indication").GetComponent<iTween>().enabled = true;
        }

        // Restores the collider to 2.18 by 0.65 by 1 at the center, undoing the shrink made at
        // press.
        if (gameObject.transform.name == "Needle")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            GameObject.Find("Needle_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Needle_Indication").GetComponent<iTween>().enabled = true;

            gameObject.GetComponent<BoxCollider>().center = new Vector2(0, 0);
            gameObject.GetComponent<BoxCollider>().size = new Vector3(2.18f, 0.65f, 1);
        }

        if (gameObject.transform.name == "Bandage1")
        {
            FindObjectOfType<Scene5>().Scalebuttoneffect(gameObject);
            GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameObject.Find("Bandage_Indication").GetComponent<iTween>().enabled = true;
        }

        // Raised last, so subscribers see the object back at pos with its indicator shown again.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}

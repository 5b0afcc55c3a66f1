/*
 * Runs a step-by-step surgery scene: each tool slides in, gets Drag2 and often ScaleBtnEffect, and
 * once used is sent to x = 10 while the next tool and its looping indicator appear. Steps advance
 * in two ways: public *_drag methods and button coroutines chain straight into timed coroutines,
 * while Update polls counters (mark, cuts, inj, vein) and the alpha of two liquid sprites, running
 * each branch once behind a helper flag. The shared anim counter and Animation_button drive two
 * four-press sequences, anim_btn opening the body with two openers and anim_btn1 closing it.
 * Objects are found by name with GameObject.Find, which returns only active objects, so a renamed
 * or inactive object makes its step's lookup return null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class Scene5 : MonoBehaviour {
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
    /// <summary>
    /// Activated in mark_wait and looped toward the cut line to show where the blade goes.
    /// </summary>
    public GameObject blade_ind;
    /// <summary>
    /// depth and col are switched on by cotton_wait together with the Marks sprite at the start of
    /// the marking step.
    /// </summary>
    public GameObject depth;
    public GameObject col;
    /// <summary>
    /// cut_depth and cut_col are switched on by mark_wait once the blade has been offered.
    /// </summary>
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
    /// Particle system played by bandage_wait when the scene is finished.
    /// </summary>
    public GameObject w_particles;
    /// <summary>
    /// Switched on in cotton_wait alongside the marker.
    /// </summary>
    public GameObject arrows;
    /// <summary>
    /// Each flag latches true the first time its Update branch runs, so that branch fires once even
    /// though its condition stays true on every later frame.
    /// </summary>
    bool mark_helper, inj_helper, cotton_helper, cotton2_helper, blade_helper; 
    /// <summary>
    /// Completion counters read by Update: mark and cuts trigger at 11, vein at 3. Nothing in this
    /// class increments them, and the tests use ==, so a count that jumps past its target never
    /// triggers its branch.
    /// </summary>
    [HideInInspector]
    public int mark, cuts, vein;
    bool vein_helper;
    /// <summary>
    /// inj starts nonzero so Update's injection branch stays idle until injection_btn sets it to 0.
    /// anim is the press counter shared by anim_btn and anim_btn1.
    /// </summary>
    int inj = 6, anim;
    /// <summary>
    /// After 0.5 s the injection slides in and becomes draggable; after another 0.5 s its indicator
    /// is revealed and starts looping.
    /// </summary>
    IEnumerator Start()
    {
        GameManager.Instance.scene = 1;
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", -0.04f, "y", -3.82f));
        drag(GameObject.Find("Injection"));
        Scalebuttoneffect(GameObject.Find("Injection"));
        yield return new WaitForSeconds(0.5f);
        // Indicator sprites are hidden by alpha 0; setting the color to opaque white is how every
        // indicator in this class is shown.
        GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        // With looptype loop the move restarts from its start point each time, so the indicator
        // keeps repeating the same pointing motion.
        iTween.MoveTo(GameObject.Find("Injection_Indication"), iTween.Hash("x", 0.15f, "y", -1.03f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Adds a ScaleBtnEffect component to the tool currently offered; every call adds one more
    /// component.
    /// </summary>
    public void Scalebuttoneffect(GameObject Givenobject)
    {
        Givenobject.AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    /// Removes the effect, then iTween.Stop cancels every iTween on the object, including a move
    /// still running, and the scale is tweened back to 1 so the object does not keep whatever scale
    /// the effect left.
    /// </summary>
    public void Scalebuttoneffectdestroy(GameObject Givenobject)
    {
        Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
        iTween.Stop(Givenobject);
        iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f, "y", 1f));
    }
    /// <summary>
    /// Attaching Drag2 is how each tool is handed to the player; dragdestroy removes it before a
    /// used tool is moved away.
    /// </summary>
    public void drag(GameObject Givenobject)
    {
        Givenobject.AddComponent<Drag2>();
    }
    public void dragdestroy(GameObject Givenobject)
    {
        Destroy(Givenobject.GetComponent<Drag2>());
    }
    /// <summary>
    /// Polls six completion conditions each frame. The cotton checks call GameObject.Find and
    /// GetComponent on every frame until their flag is set.
    /// </summary>
    void Update()
    {
        if (!mark_helper)
        {
            if (mark == 11)
            {
                // The flag is set first so the coroutine below starts only once.
                mark_helper = true;
                // Drag2 is removed before the marker is moved, so it cannot be picked up again
                // during the move.
                dragdestroy(GameObject.Find("Marker"));
                iTween.MoveTo(GameObject.Find("Marker"), iTween.Hash("x", 10f));
                StartCoroutine(mark_wait());
            }
        }
        if (!inj_helper)
        {
            // Only injection_btn sets inj to 0, after its 2.5 s wait.
            if (inj == 0)
            {
                inj_helper = true;
                StartCoroutine(inj_wait());
            }
        }
        if (!cotton_helper)
        {
            // The wipe counts as done when Liquid1_Chest's alpha reaches 0 or below. liquid1_wait
            // only scales this sprite; nothing in this class lowers its alpha.
            if (GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color.a <= 0)
            {
                cotton_helper = true;
                dragdestroy(GameObject.Find("Cotton"));
                iTween.MoveTo(GameObject.Find("Cotton"), iTween.Hash("x", 10f));
                StartCoroutine(cotton_wait());
            }
        }
        if (!cotton2_helper)
        {
            // Same wipe check for the second liquid; it leads to the bandage step in cotton2_wait.
            if (GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color.a <= 0)
            {
                cotton2_helper = true;
                dragdestroy(GameObject.Find("Cotton2"));
                iTween.MoveTo(GameObject.Find("Cotton2"), iTween.Hash("x", 10f));
                StartCoroutine(cotton2_wait());
            }
        }
        if (!blade_helper)
        {
            // Eleven cuts finish the blade step: the Marks shown by cotton_wait are hidden again
            // and the blade is removed.
            if (cuts == 11)
            {
                blade_helper = true;
                dragdestroy(GameObject.Find("Blade"));
                GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                iTween.MoveTo(GameObject.Find("Blade"), iTween.Hash("x", 10f));
                StartCoroutine(blade_wait());
            }
        }
        if (!vein_helper)
        {
            // Three placed veins close the vein view: the background and the three main veins are
            // hidden, and the zoom is set straight back to 1 instead of being tweened down from
            // what camera_zoom added.
            if (vein == 3)
            {
                vein_helper = true;
                GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("Main_Red_Vein").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("Main_Green_Vein").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("Main_Blue_Vein").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = 1f;
                iTween.MoveTo(GameObject.Find("Current_Tool"), iTween.Hash("x", 2.26f, "y", -4.03f));
                drag(GameObject.Find("Current_Tool"));
                GameObject.Find("Current_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                iTween.MoveTo(GameObject.Find("Current_Indication"), iTween.Hash("x", -0.16f, "y", 0.78f, "looptype", iTween.LoopType.loop));
                // Current_Collider stays off until this step, so it only becomes active once the
                // veins are done.
                GameObject.Find("Current_Collider").GetComponent<BoxCollider>().enabled = true;
            }
        }
    }
    /// <summary>
    /// Offers the bandage after the second wipe. Drag2 and the effect are added only after the 0.5
    /// s slide-in.
    /// </summary>
    IEnumerator cotton2_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Bandage1"), iTween.Hash("x", 0.09f, "y", -3.79f));
        yield return new WaitForSeconds(0.5f);
        drag(GameObject.Find("Bandage1"));
        Scalebuttoneffect(GameObject.Find("Bandage1"));
        GameObject.Find("Bandage_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Bandage_Indication"), iTween.Hash("x", -0.07f, "y", 1.33f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Offers Opener1 after the cuts; Opener2 follows only from opener1_drag.
    /// </summary>
    IEnumerator blade_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 0.54f, "y", -3.923385f));
        drag(GameObject.Find("Opener1"));
        Scalebuttoneffect(GameObject.Find("Opener1"));
        GameObject.Find("Opener_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Opener_Indication"), iTween.Hash("x", -0.1f, "y", -0.55f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Offers the blade, and 0.5 s later switches on the cut guides, shows the Cut sprite and
    /// starts blade_ind looping.
    /// </summary>
    IEnumerator mark_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Blade"), iTween.Hash("x", 0.37f, "y", -4.11f));
        drag(GameObject.Find("Blade"));
        Scalebuttoneffect(GameObject.Find("Blade"));
        yield return new WaitForSeconds(0.5f);
        cut_col.SetActive(true);
        cut_depth.SetActive(true);
        blade_ind.SetActive(true); 
        GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(blade_ind, iTween.Hash("x", -0.19f, "y", -0.81f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// All the work runs before the only yield, so the 0.5 s wait at the end delays nothing.
    /// </summary>
    IEnumerator cotton_wait()
    {
        depth.SetActive(true);
        col.SetActive(true);
        GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Marker"), iTween.Hash("x", -0.16f, "y", -3.87f));
        drag(GameObject.Find("Marker"));
        Scalebuttoneffect(GameObject.Find("Marker"));
        arrows.SetActive(true);
        yield return new WaitForSeconds(0.5f);
    }
    /// <summary>
    /// Removes the injection, then offers Liquid1. Each 0.5 s pause lets the previous iTween move
    /// get underway before the next object appears.
    /// </summary>
    IEnumerator inj_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Liquid1"), iTween.Hash("x", -0.08f, "y", -3.66f));
        drag(GameObject.Find("Liquid1"));
        Scalebuttoneffect(GameObject.Find("Liquid1"));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Liquid1_Indication"), iTween.Hash("x", -0.23f, "y", -0.25f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Places the injection in its pose, rotated to about 125 degrees, and enables its tk2dButton
    /// and the DownArrowEffect on its second indicator. This is the setup injection_btn relies on.
    /// </summary>
    public void injection_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", 1.33f, "y", -0.29f));
        iTween.RotateTo(GameObject.Find("Injection"), iTween.Hash("z", 124.849f));
        GameObject.Find("Injection").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled = true;
    }
    /// <summary>
    /// Disables the button and the arrow first so the sequence cannot be triggered twice. It then
    /// plays Injection_Losing1 and sets inj to 0 only after 2.5 s, which is when Update's injection
    /// branch starts.
    /// </summary>
    IEnumerator injection_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        GameObject.Find("Injection").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled = false;
        GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play("Injection_Losing1");
        yield return new WaitForSeconds(2.5f);
        inj = 0;
    }
    public void liquid1_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Liquid1"), iTween.Hash("x", 0.69f, "y", -0.29f));
        iTween.RotateTo(GameObject.Find("Liquid1"), iTween.Hash("z", 96.25101f));
        StartCoroutine(liquid1_wait());
    }
    /// <summary>
    /// Particles run for 2.5 s while Liquid1_Chest scales to 1 over 5 s, so the scale keeps growing
    /// about 2.5 s after the particles stop. The bottle and cap leave 0.5 s later, and Cotton is
    /// offered 0.5 s after that.
    /// </summary>
    IEnumerator liquid1_wait()
    {
        GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("Liquid1_Chest"), iTween.Hash("x", 1f, "y", 1f, "time", 5f));
        yield return new WaitForSeconds(2.5f);
        GameObject.Find("Liquid1_Particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Liquid1"), iTween.Hash("x", 10f));
        iTween.MoveTo(GameObject.Find("Liquid1_cap"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Cotton"), iTween.Hash("x", -0.71f, "y", -3.59f));
        drag(GameObject.Find("Cotton"));
        Scalebuttoneffect(GameObject.Find("Cotton"));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Cotton_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Cotton_Indication"), iTween.Hash("x", -0.29f, "y", -0.88f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Places Opener1 on the right of the cut at x 1.38. Opener2 is offered 0.5 s later.
    /// </summary>
    public void opener1_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.38f, "y", -0.89f));
        StartCoroutine(opener1_wait());
    }
    IEnumerator opener1_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", 0.13f, "y", -3.923385f));
        drag(GameObject.Find("Opener2"));
        Scalebuttoneffect(GameObject.Find("Opener2"));
    }
    /// <summary>
    /// Places Opener2 on the left at x -1 and plays the DOTween tweens with id "an". It enables
    /// both the tk2dButton and the BoxCollider of Animation_button, because the button is off until
    /// now.
    /// </summary>
    public void opener2_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1f, "y", -0.89f));
        GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        DOTween.Play("an");
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Each press advances one stage selected by anim. Traced: press 1 moves Opener1/Opener2 to
    /// 1.52/-1.11 with body-1; press 2 to 1.82/-1.45 with body-2; press 3 to 2.2/-1.81 with body-3;
    /// press 4 to 2.5/-2.1 with body-4. The fourth press then disables the button, reveals Bg2 and
    /// brings in the three tools.
    /// </summary>
    IEnumerator anim_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        if (anim == 0)
        {
            DOTween.Pause("an");
            GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            // A speed of 10 instead of a time makes each move's duration depend on its distance.
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.52f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.11f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-1");
        }
        if (anim == 1)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.82f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.45f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-2");
        }
        if (anim == 2)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 2.2f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.81f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-3");
        }
        if (anim == 3)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 2.5f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -2.1f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-4");
            GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Bg2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            // The parent and every child of Bg2 must have a tk2dSprite; the loop calls
            // GameObject.Find again on each pass.
            for (int i = 0; i < GameObject.Find("Bg2").transform.childCount; i++)
            {
                GameObject.Find("Bg2").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            }
            yield return new WaitForSeconds(0.5f);
            // All three tools move in, but only Bacteria_Cleaner gets Drag2 here. Food_Sucker and
            // Coin_Picker become draggable one at a time through bacteria_cleaner_drag and
            // food_sucker_drag.
            iTween.MoveTo(GameObject.Find("Bacteria_Cleaner"), iTween.Hash("x", -2.333241f, "y", -3.506083f));
            iTween.MoveTo(GameObject.Find("Food_Sucker"), iTween.Hash("x", -0.19f, "y", -3.94f));
            iTween.MoveTo(GameObject.Find("Coin_Picker"), iTween.Hash("x", 1.971347f, "y", -4.041049f));
            drag(GameObject.Find("Bacteria_Cleaner"));
            Scalebuttoneffect(GameObject.Find("Bacteria_Cleaner"));
            yield return new WaitForSeconds(0.3f);
            GameObject.Find("Bacteria_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            iTween.MoveTo(GameObject.Find("Bacteria_Indication"), iTween.Hash("x", 0.4166527f, "y", 0.7977076f, "looptype", iTween.LoopType.loop));
        }
        // anim rises only after the whole body has run, so in stage 3 it changes about 0.8 s
        // later, after the button is already off.
        anim++;
    }
    public void scissor1_drag()
    {
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", -0.09719778f, "y", -0.1745043f));
        StartCoroutine(scissor1_wait());
    }
    /// <summary>
    /// Shows two scissor frames 0.3 s apart as the snip, then returns the scissor to the tray as
    /// draggable. It sets s to 1 on the single Drag1 that FindObjectOfType returns, and turns on
    /// Vein2's collider so the second cut becomes possible.
    /// </summary>
    IEnumerator scissor1_wait()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", 0.1297063f, "y", -3.804967f));
        drag(GameObject.Find("Scissor"));
        Scalebuttoneffect(GameObject.Find("Scissor"));
        FindObjectOfType<Drag1>().s = 1;
        GameObject.Find("Vein2").GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Scissor_Indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Scissor_Indication1"), iTween.Hash("x", 0.7784072f, "y", 0.6806328f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Places the scissor at the second cut, rotated to -76 degrees.
    /// </summary>
    public void scissor2_drag()
    {
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", 0.8900281f, "y", 0.02534394f));
        iTween.RotateTo(GameObject.Find("Scissor"), iTween.Hash("z", -76f));
        StartCoroutine(scissor2_wait());
    }
    /// <summary>
    /// Repeats the snip frames, removes the scissor, and pauses the "heart" tweens. Old_Heart's
    /// localScale is then set to one so the heart starts from a fixed size before it becomes
    /// draggable.
    /// </summary>
    IEnumerator scissor2_wait()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-1");
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("Scissor").GetComponent<tk2dSprite>().SetSprite("scesor-2");
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(GameObject.Find("Scissor"), iTween.Hash("x", 10f));
        DOTween.Pause("heart");
        GameObject.Find("Old_Heart").transform.localScale = Vector2.one;
        drag(GameObject.Find("Old_Heart"));
        GameObject.Find("Heart_Indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Heart_Indication1"), iTween.Hash("x", -0.4511945f, "y", -3.631367f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Shrinks the old heart to half size as it moves into the tray.
    /// </summary>
    public void old_heart_drag()
    {
        iTween.MoveTo(GameObject.Find("Old_Heart"), iTween.Hash("x", -0.05f, "y", -3.73f));
        iTween.ScaleTo(GameObject.Find("Old_Heart"), iTween.Hash("x", 0.5f, "y", 0.5f));
        StartCoroutine(old_wait());
    }
    /// <summary>
    /// One second after the drop the old heart leaves, then the box and new heart slide in. The new
    /// heart gets Drag2 only after a further 0.5 s.
    /// </summary>
    IEnumerator old_wait()
    {
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("Old_Heart"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Heart_Box"), iTween.Hash("x", 0.02f, "y", -3.64f));
        iTween.MoveTo(GameObject.Find("New_Heart"), iTween.Hash("x", -0.12f, "y", -2.97f));
        yield return new WaitForSeconds(0.5f);
        drag(GameObject.Find("New_Heart"));
        GameObject.Find("New_Heart_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("New_Heart_Indication"), iTween.Hash("x", -0.1644857f, "y", 0.6239989f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// SortingOrder 6 draws the new heart above sprites with a lower order, and the box is sent
    /// away in the same call.
    /// </summary>
    public void new_heart_drag()
    {
        iTween.MoveTo(GameObject.Find("New_Heart"), iTween.Hash("x", 0.1702652f, "y", 1.143213f));
        iTween.ScaleTo(GameObject.Find("New_Heart"), iTween.Hash("x", 1f, "y", 1f));
        GameObject.Find("New_Heart").GetComponent<tk2dSprite>().SortingOrder = 6;
        iTween.MoveTo(GameObject.Find("Heart_Box"), iTween.Hash("x", 10f));
        StartCoroutine(new_heart_wait());
    }
    /// <summary>
    /// Shows Wain_Bg and starts camera_zoom together. One second later every child of Wain_Bg is
    /// revealed and given an enabled collider, and the three new veins become draggable toward
    /// them.
    /// </summary>
    IEnumerator new_heart_wait()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("Wain_Bg").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        StartCoroutine(camera_zoom());
        yield return new WaitForSeconds(1f);
        // Each child of Wain_Bg must carry both a tk2dSprite and a BoxCollider.
        for (int i = 0; i < GameObject.Find("Wain_Bg").transform.childCount; i++)
        {
            GameObject.Find("Wain_Bg").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Wain_Bg").transform.GetChild(i).GetComponent<BoxCollider>().enabled = true;
        }
        drag(GameObject.Find("New_Vein1"));
        drag(GameObject.Find("New_Vein2"));
        drag(GameObject.Find("New_Vein3"));
    }
    /// <summary>
    /// Turns on the lightning effect on Tool1; current_wait destroys it 2 s later.
    /// </summary>
    public void current_drag()
    {
        iTween.MoveTo(GameObject.Find("Current_Tool"), iTween.Hash("x", 1.21f, "y", -1.67f));
        GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>().enabled = true;
        StartCoroutine(current_wait());
    }
    /// <summary>
    /// Destroys the lightning component rather than disabling it, plays the "new_heart" tweens and
    /// removes the tool. It then points Animation_button's ActionDown at anim_btn1 and resets anim
    /// to 0, so the first press runs stage 0 of the closing sequence.
    /// </summary>
    IEnumerator current_wait()
    {
        yield return new WaitForSeconds(2f);
        Destroy(GameObject.Find("Tool1").GetComponent<_2dxFX_Lightning>());
        yield return new WaitForSeconds(0.5f);
        DOTween.Play("new_heart");
        iTween.MoveTo(GameObject.Find("Current_Tool"), iTween.Hash("x", 10f));
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().ActionDown = "anim_btn1";
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        DOTween.Play("an");
        anim = 0;
    }
    /// <summary>
    /// Reverse of anim_btn. Traced: press 1 moves Opener1/Opener2 to 2.17/-1.86 with body-3; press
    /// 2 to 1.83/-1.46 with body-2; press 3 to 1.52/-1.12 with body-1; press 4 to 1.36/-0.96 with
    /// body-0. The fourth press then shows Cut again, removes the openers, offers the needle and
    /// enables Cut_Again_Collider1.
    /// </summary>
    IEnumerator anim_btn1()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        if (anim == 0)
        {
            DOTween.Pause("an");
            GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 2.17f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.86f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-3");
        }
        if (anim == 1)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.83f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.46f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-2");
        }
        if (anim == 2)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.52f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -1.12f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-1");
        }
        if (anim == 3)
        {
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 1.36f, "speed", 10f));
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -0.96f, "speed", 10f));
            GameObject.Find("Upper_Body").GetComponent<tk2dSprite>().SetSprite("body-0");
            GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("Opener1"), iTween.Hash("x", 10f));
            // Opener2 leaves to the left at x -10, opposite to Opener1.
            iTween.MoveTo(GameObject.Find("Opener2"), iTween.Hash("x", -10f));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("Needle"), iTween.Hash("x", -0.05f, "y", -3.7f));
            yield return new WaitForSeconds(0.5f);
            drag(GameObject.Find("Needle"));
            Scalebuttoneffect(GameObject.Find("Needle"));
            GameObject.Find("Needle_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            iTween.MoveTo(GameObject.Find("Needle_Indication"), iTween.Hash("x", -0.24f, "y", 0.92f, "looptype", iTween.LoopType.loop));
            GameObject.Find("Cut_Again_Collider1").GetComponent<BoxCollider>().enabled = true;
        }
        anim++;
    }
    /// <summary>
    /// Runs 80 steps, each adding 0.005, for +0.4 in total. Each step waits at least 0.01 s but
    /// resumes only on a frame, so at 60 fps the zoom takes about 80 frames, roughly 1.3 s.
    /// </summary>
    IEnumerator camera_zoom()
    {
        for (int i = 80; i > 0; i--)
        {
            yield return new WaitForSeconds(0.01f);
            GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor += 0.005f;
        }
    }
    /// <summary>
    /// Only starts the coroutine; the needle itself is not moved or stripped of Drag2 here.
    /// </summary>
    public void needle_drag()
    {
        StartCoroutine(needle_wait());
    }
    IEnumerator needle_wait()
    {
        yield return new WaitForSeconds(0.5f);
        // DOJump moves Liquid2 to the tray spot in one hop of height 2 over 0.5 s. The Vector2
        // target converts to a Vector3 with z set to 0.
        GameObject.Find("Liquid2").transform.DOJump(new Vector2(-0.08f, -3.66f), 2f, 1, 0.5f);
        drag(GameObject.Find("Liquid2"));
        Scalebuttoneffect(GameObject.Find("Liquid2"));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Liquid2_Indication"), iTween.Hash("x", -0.15f, "y", -0.61f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// Same pour as liquid1_drag, but for the second liquid at a higher spot, y 0.43.
    /// </summary>
    public void liquid2_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Liquid2"), iTween.Hash("x", 0.73f, "y", 0.43f));
        iTween.RotateTo(GameObject.Find("Liquid2"), iTween.Hash("z", 96.25101f));
        StartCoroutine(liquid2_wait());
    }
    /// <summary>
    /// Mirrors liquid1_wait for Liquid2_Chest: 2.5 s of particles, a 5 s scale, then bottle and cap
    /// out and Cotton2 offered.
    /// </summary>
    IEnumerator liquid2_wait()
    {
        GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Play();
        iTween.ScaleTo(GameObject.Find("Liquid2_Chest"), iTween.Hash("x", 1f, "y", 1f, "time", 5f));
        yield return new WaitForSeconds(2.5f);
        GameObject.Find("Liquid2_Particle").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Liquid2"), iTween.Hash("x", 10f));
        iTween.MoveTo(GameObject.Find("Liquid2_cap"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Cotton2"), iTween.Hash("x", -0.71f, "y", -3.59f));
        drag(GameObject.Find("Cotton2"));
        Scalebuttoneffect(GameObject.Find("Cotton2"));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Cotton2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Cotton2_Indication"), iTween.Hash("x", -0.16f, "y", -0.32f, "looptype", iTween.LoopType.loop));
    }
    public void bandage_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Bandage1"), iTween.Hash("x", 0.141f, "y", 2.061f));
        StartCoroutine(bandage_wait());
    }
    /// <summary>
    /// Bandage1 slides down to y -2.71 over 3 s while Bandage scales its y to 1 over the same 3 s,
    /// so the two run in step. The 3.5 s wait covers both before the win sound, particles and
    /// Next_Button.
    /// </summary>
    IEnumerator bandage_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Bandage1"), iTween.Hash("y", -2.71f, "time", 3f));
        iTween.ScaleTo(GameObject.Find("Bandage"), iTween.Hash("y", 1f, "time", 3f));
        GameObject.Find("Bandage_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3.5f);
        iTween.MoveTo(GameObject.Find("Bandage1"), iTween.Hash("x", 10f));
        GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
        w_particles.GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x", 2.5f, "y", 2.922711f));
    }
    /// <summary>
    /// Reveals the next indicator and hands over Food_Sucker; Bacteria_Cleaner itself is left as it
    /// is.
    /// </summary>
    public void bacteria_cleaner_drag()
    {
        GameObject.Find("Food_Sucker_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Food_Sucker_Indication"), iTween.Hash("x", 0.55f, "y", 0.05f, "looptype", iTween.LoopType.loop));
        drag(GameObject.Find("Food_Sucker"));
        Scalebuttoneffect(GameObject.Find("Food_Sucker"));
    }
    /// <summary>
    /// Hands over Coin_Picker and turns on the Coin collider, which stays off until this step.
    /// </summary>
    public void food_sucker_drag()
    {
        GameObject.Find("Coin_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Coin_Indication"), iTween.Hash("x", 1.09f, "y", 1.29f, "looptype", iTween.LoopType.loop));
        drag(GameObject.Find("Coin_Picker"));
        Scalebuttoneffect(GameObject.Find("Coin_Picker"));
        GameObject.Find("Coin").GetComponent<BoxCollider>().enabled = true;
    }
    public void coin_picker_drag()
    {
        StartCoroutine(coin_wait1());
    }
    /// <summary>
    /// Deactivates Thing1 and removes the picker, then hides Bg2's children and then Bg2, undoing
    /// stage 3 of anim_btn. It re-arms Animation_button for anim_btn1 with anim reset to 0, just as
    /// current_wait does.
    /// </summary>
    IEnumerator coin_wait1()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Thing1").SetActive(false);
        iTween.MoveTo(GameObject.Find("Coin_Picker"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < GameObject.Find("Bg2").transform.childCount; i++)
        {
            GameObject.Find("Bg2").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }
        GameObject.Find("Bg2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().ActionDown = "anim_btn1";
        GameObject.Find("Animation_button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Animation_button").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Animation_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        DOTween.Play("an");
        anim = 0;
    }
    /// <summary>
    /// The 0.3 s wait gives the button sound time to start before the scene with the next build
    /// index is loaded.
    /// </summary>
    IEnumerator next_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}

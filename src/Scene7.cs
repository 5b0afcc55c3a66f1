/*
 * Runs a brain surgery scene as a timed relay of tools. Update polls the public counters, the
 * private inj value and the alpha of two chest sprites, and each match fires once to start a
 * coroutine; most matches also send the used tool out to x = 10. Public drag handlers, called from
 * outside this class, start the other coroutines. Every coroutine moves the next tool in with
 * iTween, gives it Drag4 and ScaleBtnEffect, and loops a hint toward the point that tool's handler
 * will move it to. The order is injection, first liquid, cotton, marker, blade, skull cutter,
 * skull, picker, Picker2, blood remover, bolts, screwdriver, needle, second liquid, second cotton,
 * then Next_Button.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// The brain surgery as a chain of steps. Each drag handler or finished count starts a coroutine
/// that sends the used tool off, brings in the next tool with Drag4 and the pulse effect, and shows
/// its looping hint. Steps are triggered by the mark, cuts, bolt and stitch counters, sprite alpha
/// and the injection button.
/// </summary>
public class Scene7 : MonoBehaviour {
    public GameObject d1, d2, d3, d4, d5, d6, d7, d8, d9, d10, d11, d12, d13, d14, d15, d16, d17, d18, d19, d20, d21, d22, d23, d24, d25, d26, d27, d28, d29, d30, d31, d32, d33, d34, d35, d36, d37, d38, d39, d40, d41;
    public GameObject cut_d1, cut_d2, cut_d3, cut_d4, cut_d5, cut_d6, cut_d7, cut_d8, cut_d9, cut_d10, cut_d11, cut_d12, cut_d13, cut_d14, cut_d15, cut_d16, cut_d17, cut_d18, cut_d19, cut_d20, cut_d21, cut_d22, cut_d23, cut_d24, cut_d25, cut_d26, cut_d27, cut_d28, cut_d29, cut_d30, cut_d31, cut_d32, cut_d33, cut_d34;
    public GameObject m_ind;
    public GameObject blade_ind;
    public GameObject depth;
    public GameObject col;
    public GameObject arrows;
    public GameObject cut_depth;
    public GameObject cut_col;
    /// <summary>
    /// Holds Cut_Again_Collider1 to 24 and S_Arrow1 to 24, off until the needle comes in.
    /// </summary>
    public GameObject stitches;
    public GameObject w_particles;
    bool mark_helper, inj_helper, cotton_helper, cotton2_helper, blade_helper, blood_helper, bolt_helper, stitch_helper;
    [HideInInspector]
    public int mark, cuts, bolt, stitch;
    /// <summary>
    /// Only needs to start nonzero; injection_btn sets it to 0 once the plunger has gone down.
    /// </summary>
    int inj = 6;
    /// <summary>
    /// Bolts screwed in so far; the fourth ends the screwdriver step.
    /// </summary>
    int screwed;
    /// <summary>
    /// Trace of the two half-second waits: at 0.5 s the injection starts moving to (-0.04, -3.82)
    /// and gets Drag4 and the pulse in the same frame. At 1 s its hint appears and loops toward
    /// (0.35, 1.3), the same point injection_drag moves the injection to.
    /// </summary>
    IEnumerator Start()
    {
        // This is set before the first wait, so it is already in place on the first frame.
        GameManager.Instance.scene = 1;
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", -0.04f, "y", -3.82f));
        drag(GameObject.Find("Injection"));
        Scalebuttoneffect(GameObject.Find("Injection"));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Injection_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Injection_Indication"), iTween.Hash("x", 0.35f, "y", 1.3f, "looptype", iTween.LoopType.loop));
    }
    public void Scalebuttoneffect(GameObject Givenobject)
    {
        Givenobject.AddComponent<ScaleBtnEffect>();
    }
    /// <summary>
    /// iTween.Stop ends every iTween on the object, including a move still running, before the
    /// scale back to 1 starts.
    /// </summary>
    public void Scalebuttoneffectdestroy(GameObject Givenobject)
    {
        Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
        iTween.Stop(Givenobject);
        iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f, "y", 1f));
    }
    /// <summary>
    /// Each call adds one more Drag4. dragdestroy removes only the one that GetComponent returns.
    /// </summary>
    public void drag(GameObject Givenobject)
    {
        Givenobject.AddComponent<Drag4>();
    }
    public void dragdestroy(GameObject Givenobject)
    {
        Destroy(Givenobject.GetComponent<Drag4>());
    }
    /// <summary>
    /// Each block is a one-shot gate: its helper flag is set before its coroutine starts.
    /// </summary>
    void Update()
    {
        // inj becomes 0 only when injection_btn's 2.5 s wait ends, so inj_wait starts about 2.5 s
        // after the press.
        if (!inj_helper && inj == 0)
        {
            inj_helper = true;
            StartCoroutine(inj_wait());
        }
        // Liquid1_Chest and Liquid2_Chest must start visible and stay active, as in Scene5.
        if (!cotton_helper && GameObject.Find("Liquid1_Chest").GetComponent<tk2dSprite>().color.a <= 0)
        {
            cotton_helper = true;
            // Drag4 comes off before the move out, so the cotton no longer has it while it leaves.
            dragdestroy(GameObject.Find("Cotton"));
            iTween.MoveTo(GameObject.Find("Cotton"), iTween.Hash("x", 10f));
            StartCoroutine(cotton_wait());
        }
        if (!mark_helper && mark == 41)
        {
            mark_helper = true;
            dragdestroy(GameObject.Find("Marker"));
            iTween.MoveTo(GameObject.Find("Marker"), iTween.Hash("x", 10f));
            StartCoroutine(mark_wait());
        }
        if (!blade_helper && cuts == 34)
        {
            blade_helper = true;
            dragdestroy(GameObject.Find("Blade"));
            // This hides the Marks sprite again, which cotton_wait made visible.
            GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            iTween.MoveTo(GameObject.Find("Blade"), iTween.Hash("x", 10f));
            StartCoroutine(blade_wait());
        }
        // Drag4 fades each stain below alpha 0 and, on a later touch, turns its collider off and
        // destroys its hint; the step ends only once all three stains are finished that way.
        if (!blood_helper && GameObject.Find("Blood1").GetComponent<tk2dSprite>().color.a < 0 && !GameObject.Find("Blood1").GetComponent<BoxCollider>().enabled
            && GameObject.Find("Blood2").GetComponent<tk2dSprite>().color.a < 0 && !GameObject.Find("Blood2").GetComponent<BoxCollider>().enabled
            && GameObject.Find("Blood3").GetComponent<tk2dSprite>().color.a < 0 && !GameObject.Find("Blood3").GetComponent<BoxCollider>().enabled)
        {
            blood_helper = true;
            dragdestroy(GameObject.Find("Blood_Remover"));
            iTween.MoveTo(GameObject.Find("Blood_Remover"), iTween.Hash("x", 10f));
            StartCoroutine(blood_wait());
        }
        // Unlike the other blocks, this one sends nothing away; the bolts stay where they are for
        // screw_wait to turn.
        if (!bolt_helper && bolt == 4)
        {
            bolt_helper = true;
            StartCoroutine(bolt_wait());
        }
        if (!stitch_helper && stitch == 24)
        {
            stitch_helper = true;
            dragdestroy(GameObject.Find("Needle"));
            iTween.MoveTo(GameObject.Find("Needle"), iTween.Hash("x", 10f));
            StartCoroutine(needle_wait());
        }
        if (!cotton2_helper && GameObject.Find("Liquid2_Chest").GetComponent<tk2dSprite>().color.a <= 0)
        {
            cotton2_helper = true;
            dragdestroy(GameObject.Find("Cotton2"));
            iTween.MoveTo(GameObject.Find("Cotton2"), iTween.Hash("x", 10f));
            StartCoroutine(cotton2_wait());
        }
    }
    /// <summary>
    /// Sets the injection at (0.35, 1.3), turned to 124.849 degrees on z, and enables its
    /// tk2dButton for the press. The down arrow on Injection_Indication1 is shown and animated
    /// until that press.
    /// </summary>
    public void injection_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", 0.35f, "y", 1.3f));
        iTween.RotateTo(GameObject.Find("Injection"), iTween.Hash("z", 124.849f));
        GameObject.Find("Injection").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled = true;
    }
    /// <summary>
    /// Reached by name from the injection's button, which it turns off at once.
    /// </summary>
    IEnumerator injection_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        GameObject.Find("Injection").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Injection_Indication1").GetComponent<DownArrowEffect>().enabled = false;
        GameObject.Find("Injection_Indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("Injection").GetComponent<tk2dSpriteAnimator>().Play("Injection_Losing1");
        yield return new WaitForSeconds(2.5f);
        // This assignment is the only way the scene gets past the injection; Update sees it on the
        // next frame.
        inj = 0;
    }
    IEnumerator inj_wait()
    {
        yield return new WaitForSeconds(0.5f);
        // Trace: the injection leaves half a second after Update sees inj at 0. The bottle arrives
        // 0.5 s later and its hint 0.5 s after that.
        iTween.MoveTo(GameObject.Find("Injection"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Liquid1"), iTween.Hash("x", -0.08f, "y", -3.66f));
        drag(GameObject.Find("Liquid1"));
        Scalebuttoneffect(GameObject.Find("Liquid1"));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Liquid1_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Liquid1_Indication"), iTween.Hash("x", -0.4f, "y", 1f, "looptype", iTween.LoopType.loop));
    }
    public void liquid1_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Liquid1"), iTween.Hash("x", -0.4f, "y", 1f));
        iTween.RotateTo(GameObject.Find("Liquid1"), iTween.Hash("z", 96.25101f));
        StartCoroutine(liquid1_wait());
    }
    /// <summary>
    /// Worked timing from the drop: particles run from 0 to 2.5 s while Liquid1_Chest scales to 1
    /// over 5 s. The bottle and cap leave at 3 s, the cotton arrives at 3.5 s and its hint at 4 s,
    /// so the chest is still growing when the cotton comes.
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
        iTween.MoveTo(GameObject.Find("Cotton_Indication"), iTween.Hash("x", -0.4f, "y", 1f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// The marking dots, their colliders and arrows come on with the marker, so no mark counts
    /// before this step.
    /// </summary>
    IEnumerator cotton_wait()
    {
        depth.SetActive(true);
        col.SetActive(true);
        arrows.SetActive(true);
        // Marks is shown here and hidden again once cuts reaches 34.
        GameObject.Find("Marks").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Marker"), iTween.Hash("x", -0.16f, "y", -3.87f));
        drag(GameObject.Find("Marker"));
        Scalebuttoneffect(GameObject.Find("Marker"));
        yield return new WaitForSeconds(0.5f);
        // m_ind is a field rather than a name lookup, so it is switched on with SetActive instead
        // of by alpha like the other hints.
        m_ind.SetActive(true);
        iTween.MoveTo(m_ind, iTween.Hash("x", -0.9f, "y", 1.3f, "looptype", iTween.LoopType.loop));
    }
    IEnumerator mark_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Blade"), iTween.Hash("x", 0.37f, "y", -4.11f));
        drag(GameObject.Find("Blade"));
        Scalebuttoneffect(GameObject.Find("Blade"));
        yield return new WaitForSeconds(0.5f);
        // Like the marking set in cotton_wait, the cut colliders and guides stay off until half a
        // second after the blade is brought in.
        cut_col.SetActive(true);
        cut_depth.SetActive(true);
        blade_ind.SetActive(true);
        GameObject.Find("Cut").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(blade_ind, iTween.Hash("x", -0.19f, "y", 1.5f, "looptype", iTween.LoopType.loop));
    }
    IEnumerator blade_wait()
    {
        // Unlike the other steps, the cutter's hint appears in the same frame as the cutter, with
        // no second wait.
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Skull_Cutter"), iTween.Hash("x", 0.54f, "y", -3.9f));
        drag(GameObject.Find("Skull_Cutter"));
        Scalebuttoneffect(GameObject.Find("Skull_Cutter"));
        GameObject.Find("Skull_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Skull_Indication"), iTween.Hash("x", -0.5f, "y", 1.2f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// The cutter is set at (-0.5, 1.2), the point its hint loops to, and stays there through the
    /// first second of skull_cutter_wait.
    /// </summary>
    public void skull_cutter_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Skull_Cutter"), iTween.Hash("x", -0.5f, "y", 1.2f));
        StartCoroutine(skull_cutter_wait());
    }
    /// <summary>
    /// The cutter works on the skull for a second, then the cut skull can be lifted to the tray.
    /// </summary>
    IEnumerator skull_cutter_wait()
    {
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("Skull_Cutter"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(0.5f);
        // The skull gets Drag4 but no ScaleBtnEffect, so it does not pulse like the tools.
        drag(GameObject.Find("Skull"));
        GameObject.Find("Skull1_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Skull1_Indication"), iTween.Hash("x", 0f, "y", -3.3f, "looptype", iTween.LoopType.loop));
    }
    public void skull_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        // (0, -3.3) is the point Skull1_Indication loops to.
        iTween.MoveTo(GameObject.Find("Skull"), iTween.Hash("x", 0f, "y", -3.3f));
        StartCoroutine(skull_wait());
    }
    IEnumerator skull_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Picker"), iTween.Hash("x", 1.97f, "y", -4.04f));
        drag(GameObject.Find("Picker"));
        Scalebuttoneffect(GameObject.Find("Picker"));
        GameObject.Find("Picker_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Picker_Indication"), iTween.Hash("x", 0f, "y", 0f, "looptype", iTween.LoopType.loop));
    }
    /// <summary>
    /// The picker closes on the clot, and Picker2, the picker holding it, takes its place.
    /// </summary>
    public void picker_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Picker"), iTween.Hash("x", 0f, "y", 0f));
        StartCoroutine(picker_wait());
    }
    IEnumerator picker_wait()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Clot").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        // Picker2 takes Picker's position as it stands half a second after picker_drag began the
        // move. Picker then leaves, so the swap shows in one place.
        GameObject.Find("Picker2").transform.position = GameObject.Find("Picker").transform.position;
        iTween.MoveTo(GameObject.Find("Picker"), iTween.Hash("x", 10f));
        drag(GameObject.Find("Picker2"));
        GameObject.Find("Picker2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Picker2_Indication"), iTween.Hash("x", 0f, "y", -3.7f, "looptype", iTween.LoopType.loop));
    }
    public void picker2_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Picker2"), iTween.Hash("x", 0f, "y", -3.7f));
        StartCoroutine(picker2_wait());
    }
    /// <summary>
    /// The clot is in the tray; the blood remover comes in and the stains become hittable.
    /// </summary>
    IEnumerator picker2_wait()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Picker2"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Blood_Remover"), iTween.Hash("x", 1.97f, "y", -3.9f));
        drag(GameObject.Find("Blood_Remover"));
        Scalebuttoneffect(GameObject.Find("Blood_Remover"));
        // Blood1 to Blood3 and Blood_Indication1 to 3 are looked up by these exact names. Their
        // colliders are enabled only here, together with their hints.
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("Blood" + i).GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("Blood_Indication" + i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
    }
    /// <summary>
    /// The skull goes back on the head and the four bolts come into the tray.
    /// </summary>
    IEnumerator blood_wait()
    {
        yield return new WaitForSeconds(0.5f);
        // The skull goes back to (-0.5, 1.2), the point where the cutter worked.
        iTween.MoveTo(GameObject.Find("Skull"), iTween.Hash("x", -0.5f, "y", 1.2f));
        yield return new WaitForSeconds(0.5f);
        for (int i = 1; i <= 4; i++)
        {
            // Worked positions: x = -2.25 + 0.9 × i puts the bolts at -1.35, -0.45, 0.45 and 1.35.
            // They are 0.9 apart, centred on 0, all at y = -3.9.
            iTween.MoveTo(GameObject.Find("Bolt" + i), iTween.Hash("x", -2.25f + 0.9f * i, "y", -3.9f));
            drag(GameObject.Find("Bolt" + i));
            Scalebuttoneffect(GameObject.Find("Bolt" + i));
        }
    }
    IEnumerator bolt_wait()
    {
        // A full second after bolt reaches 4, the screwdriver comes in and all four bolt hints are
        // shown at once.
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("Screw_Driver"), iTween.Hash("x", 2.2f, "y", -4.5f));
        drag(GameObject.Find("Screw_Driver"));
        Scalebuttoneffect(GameObject.Find("Screw_Driver"));
        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("Bolt" + i + "_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        }
    }
    /// <summary>
    /// Each bolt handler only finds its bolt by name and hands it to screw_wait, so the bolts can
    /// be screwed in any order.
    /// </summary>
    public void bolt1_drag()
    {
        StartCoroutine(screw_wait(GameObject.Find("Bolt1")));
    }
    public void bolt2_drag()
    {
        StartCoroutine(screw_wait(GameObject.Find("Bolt2")));
    }
    public void bolt3_drag()
    {
        StartCoroutine(screw_wait(GameObject.Find("Bolt3")));
    }
    public void bolt4_drag()
    {
        StartCoroutine(screw_wait(GameObject.Find("Bolt4")));
    }
    /// <summary>
    /// Screws the bolt in, so it can't be hit again, and hands the screwdriver back for the next
    /// one; after the fourth the needle comes in with the stitch points.
    /// </summary>
    IEnumerator screw_wait(GameObject Givenbolt)
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        // The collider goes off before anything else, so another hit on this bolt cannot start a
        // second run.
        Givenbolt.GetComponent<BoxCollider>().enabled = false;
        iTween.RotateTo(Givenbolt, iTween.Hash("z", 360f));
        // The count goes up before the one-second wait, so the check after the wait also counts
        // bolts started during it.
        screwed++;
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("Screw_Driver"), iTween.Hash("x", 2.2f, "y", -4.5f));
        if (screwed < 4)
        {
            // Drag4 left the small tip box on the screwdriver, as it was taken off mid-drag.
            GameObject.Find("Screw_Driver").GetComponent<BoxCollider>().center = new Vector2(0f, 0f);
            // Puts back the full box, with centre (0, 0) and size 2.14 × 8.66.
            GameObject.Find("Screw_Driver").GetComponent<BoxCollider>().size = new Vector2(2.14f, 8.66f);
            yield return new WaitForSeconds(0.5f);
            // Drag4 goes back on only after the screwdriver has had half a second to head back to
            // (2.2, -4.5).
            drag(GameObject.Find("Screw_Driver"));
            Scalebuttoneffect(GameObject.Find("Screw_Driver"));
            yield break;
        }
        // After the fourth bolt, this move out to x = 10 is issued in the same frame as the move
        // back to (2.2, -4.5).
        iTween.MoveTo(GameObject.Find("Screw_Driver"), iTween.Hash("x", 10f));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Needle"), iTween.Hash("x", -0.05f, "y", -3.7f));
        yield return new WaitForSeconds(0.5f);
        drag(GameObject.Find("Needle"));
        Scalebuttoneffect(GameObject.Find("Needle"));
        // stitches comes on last, after the needle has Drag4, so no stitch collider exists before
        // the needle can be dragged.
        stitches.SetActive(true);
    }
    IEnumerator needle_wait()
    {
        yield return new WaitForSeconds(0.5f);
        // The second liquid comes in with DOTween rather than iTween: one hop of height 2 over 0.5
        // s to (-0.08, -3.66), where Liquid1 came in. Drag4 is added while the hop is still
        // running.
        GameObject.Find("Liquid2").transform.DOJump(new Vector2(-0.08f, -3.66f), 2f, 1, 0.5f);
        drag(GameObject.Find("Liquid2"));
        Scalebuttoneffect(GameObject.Find("Liquid2"));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Liquid2_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("Liquid2_Indication"), iTween.Hash("x", -0.5f, "y", 1f, "looptype", iTween.LoopType.loop));
    }
    public void liquid2_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("Liquid2"), iTween.Hash("x", -0.5f, "y", 1f));
        iTween.RotateTo(GameObject.Find("Liquid2"), iTween.Hash("z", 96.25101f));
        StartCoroutine(liquid2_wait());
    }
    /// <summary>
    /// Same timing as liquid1_wait: particles stop at 2.5 s, bottle and cap leave at 3 s, Cotton2
    /// arrives at 3.5 s and its hint at 4 s. Liquid2_Chest takes 5 s to reach scale 1.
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
        iTween.MoveTo(GameObject.Find("Cotton2_Indication"), iTween.Hash("x", -0.5f, "y", 1f, "looptype", iTween.LoopType.loop));
    }
    IEnumerator cotton2_wait()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Winning_Sound").GetComponent<AudioSource>().Play();
        // w_particles is a field, so unlike the sound it needs no name lookup.
        w_particles.GetComponent<ParticleSystem>().Play();
        // Next_Button is brought in to (2.5, 2.92); pressing it runs next_btn.
        iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x", 2.5f, "y", 2.92f));
    }
    /// <summary>
    /// Reached by name from Next_Button. The 0.3 s wait lets the button sound start before the
    /// level changes.
    /// </summary>
    IEnumerator next_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        // Loads the level whose index is one after the current one.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
}

/*
 * Runs the menu's staggered intro, flashes a red overlay in a loop, and handles the three menu
 * buttons. Start first launches red_bg, then uses WaitForSeconds between steps to bring in the
 * tray, a graphic, the titles and the buttons with iTween and DOTween. Each button coroutine plays
 * the shared click sound and waits 0.3 s before acting, either loading the next scene or opening a
 * link read from a Links_Fun object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

public class MainMenu : MonoBehaviour
{

    /// <summary>
    /// While bg is false, red_bg keeps restarting itself. Setting it to true ends the flash after
    /// the current cycle.
    /// </summary>
    bool bg;
    IEnumerator Start()
    {
        bg = false;
        StartCoroutine(red_bg());
        // The delays add up: the tray starts at 0.5 s, Medical2 at 0.8 s, the titles at 1.1 s,
        // Play at 1.6 s, and More and Privacy at 1.9 s.
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("Tray"), iTween.Hash("x", 0f, "y", -3.3f));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(GameObject.Find("Medical2"), iTween.Hash("x", -2.83f, "y", 1.16f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.3f);
        // DOJump takes the end position, a jump power of 2, one jump and a 0.5 s duration.
        GameObject.Find("Title1").transform.DOJump(new Vector2(0f, 2.89f), 2, 1, 0.5f);
        GameObject.Find("Title2").transform.DOJump(new Vector2(-0.07f, 1.94f), 2, 1, 0.5f);
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Play_Button").transform.DOJump(new Vector2(0f, -2.28f), 2, 1, 0.5f);
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("More_Button").transform.DOJump(new Vector2(2.31f, -4.16f), 2, 1, 0.5f);
        GameObject.Find("Privacy_policy").transform.DOJump(new Vector2(-2.3f, -4.16f), 2, 1, 0.5f);
    }

    IEnumerator red_bg()
    {
        // Each cycle lasts 0.8 s: the overlay reaches alpha 0.35 after 0.4 s and drops back to 0
        // after another 0.4 s.
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("Red").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.35f);
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("Red").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        if (!bg)
        {
            // This starts a fresh coroutine rather than looping, so each cycle's coroutine
            // finishes once it has scheduled the next one.
            StartCoroutine(red_bg());
        }
    }
    void Update()
    {

    }
    IEnumerator play_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        // This loads the scene at the next build index after the 0.3 s pause for the click sound.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    IEnumerator more_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        // The URL comes from the first Links_Fun found in the scene.
        Application.OpenURL(FindObjectOfType<Links_Fun>().more);
    }
    IEnumerator privacy_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        Application.OpenURL(FindObjectOfType<Links_Fun>().privacy);
    }
}

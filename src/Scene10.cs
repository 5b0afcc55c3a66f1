/*
 * Runs one scene step. After 0.5 s a hint sprite appears and loops its motion, and Medicine3
 * becomes draggable (Drag5) and pulses (ScaleBtnEffect). When medicine_drag runs, the medicine
 * snaps into place and shrinks, then medicine_wait hides it and brings in Next_Button. next_btn
 * then loads the next scene and requests an interstitial ad. The helper methods only add or remove
 * the drag and pulse components on a given object.
 */
using UnityEngine;
using System.Collections;

public class Scene10 : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Medicine_Indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        // With looptype loop, the hint jumps back to its start each time it reaches the target and
        // repeats indefinitely.
        iTween.MoveTo(GameObject.Find("Medicine_Indication"), iTween.Hash("x", -0.3200909f, "y", 0.222333f, "looptype", iTween.LoopType.loop));
        drag(GameObject.Find("Medicine3"));
        Scalebuttoneffect(GameObject.Find("Medicine3"));
    }

    void Update()
    {

    }
    public void Scalebuttoneffect(GameObject Givenobject)
    {
        Givenobject.AddComponent<ScaleBtnEffect>();
    }
    public void Scalebuttoneffectdestroy(GameObject Givenobject)
    {
        // Removing the component alone would leave the object at whatever scale the pulse had
        // reached. Stop halts the iTweens on it, and ScaleTo returns it to scale 1.
        Destroy(Givenobject.GetComponent<ScaleBtnEffect>());
        iTween.Stop(Givenobject);
        iTween.ScaleTo(Givenobject, iTween.Hash("x", 1f, "y", 1f));
    }

    public void drag(GameObject Givenobject)
    {
        Givenobject.AddComponent<Drag5>();
    }
    public void dragdestroy(GameObject Givenobject)
    {
        Destroy(Givenobject.GetComponent<Drag5>());
    }
    public void medicine_drag()
    {
        GameObject.Find("Position_Sound").GetComponent<AudioSource>().Play();
        // The move and the shrink to 0.2 run at the same time. Then medicine_wait sets the
        // medicine's alpha to 0 at 0.5 s and moves Next_Button in 0.3 s after that.
        iTween.MoveTo(GameObject.Find("Medicine3"), iTween.Hash("x", -0.01f, "y", -0.15f));
        iTween.ScaleTo(GameObject.Find("Medicine3"), iTween.Hash("x", 0.2f, "y", 0.2f));
        StartCoroutine(medicine_wait());
    }
    IEnumerator medicine_wait()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("Medicine3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x", 2.64f, "y", 3f));
    }
    IEnumerator next_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(Application.loadedLevel + 1);
        // The "ads" interstitial is requested right after the scene load is requested.
        DMAD.Instance.ShowInterstitial("ads");
    }
}

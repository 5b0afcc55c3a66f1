/*
 * Handles only the next button: it plays the click sound, waits 0.3 s, loads the next build-index
 * scene and requests an interstitial through DMAD.
 */
using UnityEngine;
using System.Collections;

public class Scene11 : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    IEnumerator next_btn()
    {
        GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel(Application.loadedLevel + 1);
        DMAD.Instance.ShowInterstitial("ads");
    }
}

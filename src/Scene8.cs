/*
 * Plays a timed end-screen animation: a text sprite eases in, switches to its second frame and
 * flies off upward, and then the home, rate and replay buttons slide into a row at y -3.83. Each
 * button coroutine plays the shared button sound and waits 0.3 seconds so it can be heard, then
 * loads a scene or opens a store page.
 */
using UnityEngine;
using System.Collections;

public class Scene8 : MonoBehaviour
{
		// Use this for initialization
		IEnumerator Start ()
		{ 
				yield return new WaitForSeconds (0.5f);
				iTween.MoveTo (GameObject.Find ("Text"), iTween.Hash ("x", -0.01f, "y", 2.89f, "easetype", iTween.EaseType.easeOutBack));
			
				yield return new WaitForSeconds (1.5f);
				// The sprite swap happens while the text is on screen, between two 1.5 second
				// holds.
				GameObject.Find ("Text").GetComponent<tk2dSprite> ().SetSprite ("text-2");
				yield return new WaitForSeconds (1.5f);

				// Only y is given, so the text keeps its x position as it leaves.
				iTween.MoveTo (GameObject.Find ("Text"), iTween.Hash ("y", 10f));

				yield return new WaitForSeconds (0.5f);

				iTween.MoveTo (GameObject.Find ("Home_Button"), iTween.Hash ("x", -2.37f, "y", -3.83f, "easetype", iTween.EaseType.easeOutBack));
				iTween.MoveTo (GameObject.Find ("Rate_Button"), iTween.Hash ("x", 0.04f, "y", -3.83f, "easetype", iTween.EaseType.easeOutBack));
				iTween.MoveTo (GameObject.Find ("Replay_Button"), iTween.Hash ("x", 2.39f, "y", -3.83f, "easetype", iTween.EaseType.linear));
		}

		// Update is called once per frame
		void Update ()
		{
	
		}
		
		IEnumerator home_btn ()	
		{
				GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();

				yield return new WaitForSeconds (0.3f);

				// Scene index 0 here; the replay button loads index 1 instead.
				Application.LoadLevel (0);
		
				DMAD.Instance.ShowInterstitial ("ads");
		}
		IEnumerator rate_btn ()	
		{
				GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();
				yield return new WaitForSeconds (0.3f);
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dorrivex.real.stomach.surgery.hospital.simulator.doctor.emergency.er2018");
		}
		IEnumerator replay_btn ()	
		{
				GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();

				yield return new WaitForSeconds (0.3f);

				Application.LoadLevel (1);
		
				DMAD.Instance.ShowInterstitial ("ads");
		}
}

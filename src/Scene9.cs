/*
 * Runs one x-ray step: after half a second a looping indicator is shown, and the x-ray machine
 * gets a drag component and a pulsing scale effect. x_ray_drag, which is public and not called
 * here, moves the machine into place and starts x_ray_wait, which reveals the x-ray image, scales
 * in the report and brings on the next button in a timed chain. next_btn then moves on to the next
 * scene by index.
 */
using UnityEngine;
using System.Collections;

public class Scene9 : MonoBehaviour
{
		// Use this for initialization
		IEnumerator Start ()
		{
				yield return new WaitForSeconds (0.5f);
				// Setting alpha to 1 gives the sprite full opacity so it shows.
				GameObject.Find ("X_Ray_Indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

				// With loop type loop, the tween restarts from its start position each time, so
				// the movement repeats.
				iTween.MoveTo (GameObject.Find ("X_Ray_Indication"), iTween.Hash ("x", 0.5895816f, "y", -3.064035f, "looptype", iTween.LoopType.loop));
		
				drag (GameObject.Find ("X_Ray_Machine"));
				Scalebuttoneffect (GameObject.Find ("X_Ray_Machine"));
		}

		// Update is called once per frame
		void Update ()
		{
	
		}

		public void Scalebuttoneffect (GameObject Givenobject)
		{
				Givenobject.AddComponent<ScaleBtnEffect> ();       
		}

		public void Scalebuttoneffectdestroy (GameObject Givenobject)
		{
				Destroy (Givenobject.GetComponent<ScaleBtnEffect> ());
				// The tweens are stopped before the scale is reset to 1, so a running pulse does
				// not fight the reset.
				iTween.Stop (Givenobject);
				iTween.ScaleTo (Givenobject, iTween.Hash ("x", 1f, "y", 1f));
		}

		public void drag (GameObject Givenobject)
		{
				Givenobject.AddComponent<Drag5> ();       
		}

		public void dragdestroy (GameObject Givenobject)
		{
				Destroy (Givenobject.GetComponent<Drag5> ());
		}

		public void x_ray_drag ()
		{
				GameObject.Find ("Position_Sound").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo (GameObject.Find ("X_Ray_Machine"), iTween.Hash ("x", -0.11f, "y", -3.09f));
				StartCoroutine (x_ray_wait ());
		}

		IEnumerator x_ray_wait ()
		{

				yield return new WaitForSeconds (0.5f);
				iTween.ScaleTo (GameObject.Find ("X_Ray_Machine"), iTween.Hash ("x", 1.1f, "y", 1.1f));
				yield return new WaitForSeconds (0.3f);
				iTween.ScaleTo (GameObject.Find ("X_Ray_Machine"), iTween.Hash ("x", 1f, "y", 1f));
				yield return new WaitForSeconds (0.2f);
				GameObject.Find ("X_Ray").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				yield return new WaitForSeconds (1f);
				iTween.ScaleTo (GameObject.Find ("Report"), iTween.Hash ("x", 1f, "y", 1f));
				yield return new WaitForSeconds (1f);
				iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("x", 2.64f, "y", 3.03f));
		}

		IEnumerator next_btn ()	
		{
				GameObject.Find ("Button_Sound").GetComponent<AudioSource> ().Play ();

				yield return new WaitForSeconds (0.3f);

				Application.LoadLevel (Application.loadedLevel + 1);
		
				DMAD.Instance.ShowInterstitial ("ads");
		}
}

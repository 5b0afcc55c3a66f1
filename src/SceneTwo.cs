/*
 * Plays the ambulance sequence for the organ chosen earlier. GameManager.Instance.selection values
 * 1 to 4 pick the Brain, Heart, Lungs or Stomach object, which then spins and jumps in a loop. The
 * value also picks the coroutine that drives Ambulance. Each coroutine moves Ambulance through
 * timed iTween legs, swapping its sprite between ambulance-4 and ambulance-3 between legs. It then
 * slides Next_Button to (2.68, 3.07) and stops Ambulance_Sound, which Start plays. Escape loads
 * the previous build index; next_btn plays Button_Sound and loads the next one.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SceneTwo : MonoBehaviour
{
	


	void Start()
	{
		// Any other selection starts no coroutine, so Ambulance and Next_Button stay put and this
		// script never stops Ambulance_Sound.
		if(GameManager.Instance.selection==1)
		{
			GameObject.Find("Brain").GetComponent<Rotation>().enabled=true;
			// DOJump to this point with power 2, one jump per 1 s, no snapping; SetLoops(-1)
			// repeats it forever.
			GameObject.Find("Brain").transform.DOJump(new Vector3(-2.12f,1.34f,0f),2,1,1f,false).SetLoops(-1);
			StartCoroutine(brain_wait());
		}
		else if(GameManager.Instance.selection==2)
		{
			GameObject.Find("Heart").GetComponent<Rotation>().enabled=true;
			GameObject.Find("Heart").transform.DOJump(new Vector3(-2.16f,-1.23f,0f),2,1,1,false).SetLoops(-1);
			StartCoroutine(heart_wait());
		}
		else if(GameManager.Instance.selection==3)
		{
			GameObject.Find("Lungs").GetComponent<Rotation>().enabled=true;
			GameObject.Find("Lungs").transform.DOJump(new Vector3(1.89f,1.11f,0f),2,1,1,false).SetLoops(-1);
			StartCoroutine(lungs_wait());
		}
		else if(GameManager.Instance.selection==4)
		{
			GameObject.Find("Stomach").GetComponent<Rotation>().enabled=true;
			// The stomach jumps with power 1, lower than the other three.
			GameObject.Find("Stomach").transform.DOJump(new Vector3(1.4f,3.54f,0f),1,1,1,false).SetLoops(-1);
			StartCoroutine(stomach_wait());
		}

		GameObject.Find("Ambulance_Sound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Timeline: wait 0.5 s, then a 2 s leg to (-2.104, -3.347), a sprite swap, and a 2 s leg to
	/// (-0.801, -2.487). The button moves 0.5 s into that last leg and the sound stops 1 s into it,
	/// while Ambulance is still moving.
	/// </summary>
	IEnumerator heart_wait()
	{		
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",-2.104f, "y",-3.347f, "time",2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		// The 2 s wait equals the first leg's time, so the sprite swap lands as that leg ends.
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-4");

		iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",-0.801f, "y",-2.487f, "time",2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);

		// No time is given, so iTween's default duration applies to the button slide.
		iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x",2.68f,"y",3.07f));

		yield return new WaitForSeconds(0.5f);

		GameObject.Find("Ambulance_Sound").GetComponent<AudioSource>().Stop();
	}

	/// <summary>
	/// Same opening leg as heart_wait, then three more legs with alternating sprites. Each wait
	/// matches its leg except the final 1 s leg, which overlaps the button and sound steps.
	/// </summary>
	IEnumerator brain_wait()
	{		
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",-2.104f, "y",-3.347f, "time",2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-4");

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",1.35f, "y",-1.23f, "time",2f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-3");

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",-0.647f, "y",-0.042f, "time",2f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-4");

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",0.069f, "y",0.389f, "time",1f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x",2.68f,"y",3.07f));

		yield return new WaitForSeconds(0.5f);

		GameObject.Find("Ambulance_Sound").GetComponent<AudioSource>().Stop();
	}

	/// <summary>
	/// Same route as brain_wait except the final leg ends at (0.973, 0.915) and takes 2 s instead
	/// of 1 s.
	/// </summary>
	IEnumerator lungs_wait()
	{		
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",-2.104f, "y",-3.347f, "time",2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-4");
		

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",1.35f, "y",-1.23f, "time",2f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-3");

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",-0.647f, "y",-0.042f, "time",2f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-4");

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",0.973f, "y",0.915f, "time",2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x",2.68f,"y",3.07f));

		yield return new WaitForSeconds(0.5f);

		GameObject.Find("Ambulance_Sound").GetComponent<AudioSource>().Stop();
	}

	
	/// <summary>
	/// Longest route, with five legs; the last is a 1 s leg to (0.616, 2.327).
	/// </summary>
	IEnumerator stomach_wait()
	{		
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",-2.104f, "y",-3.347f, "time",2f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-4");
		

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",1.35f, "y",-1.23f, "time",2f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-3");

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",-0.647f, "y",-0.042f, "time",2f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-4");

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",2.091f, "y",1.612f, "time",2f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds(2f);
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SetSprite("ambulance-3");

				iTween.MoveTo(GameObject.Find("Ambulance"), iTween.Hash("x",0.616f, "y",2.327f, "time",1f, "easetype", iTween.EaseType.linear));

				yield return new WaitForSeconds(0.1f);
		// Set 0.1 s into the last leg, this drawing order of 13 puts Ambulance in front of sprites
		// with lower order.
		GameObject.Find("Ambulance").GetComponent<tk2dSprite>().SortingOrder=13;
		
		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("Next_Button"), iTween.Hash("x",2.68f,"y",3.07f));

		yield return new WaitForSeconds(0.5f);

		GameObject.Find("Ambulance_Sound").GetComponent<AudioSource>().Stop();
	}

	void Update()
	{
		// GetKey stays true on every frame Escape is held, not only the first.
		if(Input.GetKey(KeyCode.Escape))
		{
			// Application.loadedLevel is the current build index, so this loads the scene one
			// index earlier.
			Application.LoadLevel(Application.loadedLevel-1);
		}
	}

	IEnumerator next_btn()
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		// Waits 0.3 s after starting Button_Sound before replacing the scene.
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(Application.loadedLevel+1);
	}
		
}

using UnityEngine;
using System.Collections;

/// <summary>
/// The organ pick screen: each button stores the organ for the ambulance trip and loads the next
/// level.
/// </summary>
public class SceneOne : MonoBehaviour
{
	IEnumerator brain_btn()
	{
		return pick(1);
	}
	IEnumerator heart_btn()
	{
		return pick(2);
	}
	IEnumerator lungs_btn()
	{
		return pick(3);
	}
	IEnumerator stomach_btn()
	{
		return pick(4);
	}

	/// <summary>
	/// The 0.3 s wait lets the click sound start before the scene changes.
	/// </summary>
	IEnumerator pick(int organ)
	{
		GameObject.Find("Button_Sound").GetComponent<AudioSource>().Play();
		GameManager.Instance.selection = organ;
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(Application.loadedLevel + 1);
	}
}

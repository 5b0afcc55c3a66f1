/*
 * Keeps its object alive across scene loads and, on start, hands background playback between the
 * s_bg and s_bg2 sources.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour {

	void Start () 
	{
		DontDestroyOnLoad(this.gameObject);

		if(GameObject.Find("s_bg").GetComponent<AudioSource>().isPlaying==false)
		{	
			GameObject.Find("s_bg").GetComponent<AudioSource>().Play();
			GameObject.Find("s_bg2").GetComponent<AudioSource>().Stop();
		}
		else if(GameObject.Find("s_bg2").GetComponent<AudioSource>().isPlaying==false)
		{	
			GameObject.Find("s_bg2").GetComponent<AudioSource>().Play();
			GameObject.Find("s_bg").GetComponent<AudioSource>().Stop();
		}
	}

	void Update () 
	{
	}
}

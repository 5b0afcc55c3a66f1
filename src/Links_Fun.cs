using UnityEngine;

/// <summary>
/// The addresses that the main menu opens; a scene's inspector may set others.
/// </summary>
public class Links_Fun : MonoBehaviour
{
	// The publisher's other games on the store.
	public string more = "https://play.google.com/store/search?q=surgery%20simulator&c=apps";
	// The privacy policy.
	public string privacy = "https://www.example.com/privacy-policy";
}

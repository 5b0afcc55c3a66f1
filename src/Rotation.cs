using UnityEngine;

/// <summary>
/// Spins its object about z while it is enabled.
/// </summary>
public class Rotation : MonoBehaviour
{
	void Update()
	{
		this.gameObject.transform.Rotate(new Vector3(0, 0, 180f * Time.deltaTime));
	}
}

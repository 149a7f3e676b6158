using UnityEngine;

/// <summary>
/// Plays the game's short sounds.
/// </summary>
public class SoundsManager : PersistentSingleton<SoundsManager>
{
	/// <summary>
	/// Plays the clip once at the position.
	/// </summary>
	public void PlaySound( AudioClip clip, Vector3 position )
	{
		transform.position = position;
		AudioSource source = gameObject.AddComponent<AudioSource>();
		source.clip = clip;
		source.Play();
	}
}

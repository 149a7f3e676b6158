using UnityEngine;

/// <summary>
/// The point on the world map that stands on the newest unlocked level.
/// </summary>
public class WordMap : MonoBehaviour
{
	private int level; // the level the point stands on

	void Start()
	{
		level = PlayerPrefs.GetInt( "NumberUnlock", 1 );
	}

	/// <summary>
	/// Plays the level the point stands on.
	/// </summary>
	public void PlayGame()
	{
		PlayerPrefs.SetInt( "Level", level );
		Application.LoadLevel( "Level " + level );
	}

	/// <summary>
	/// Puts the point back on the first level.
	/// </summary>
	public void ResetPoint()
	{
		level = 1;
	}
}

using UnityEngine;

/// <summary>
/// The level being played: its background music and its restart.
/// </summary>
public class LevelManager : MonoBehaviour
{
	protected static LevelManager _instance;

	/// <summary>
	/// Found in the scene on first use.
	/// </summary>
	public static LevelManager Instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = FindObjectOfType( typeof( LevelManager ) ) as LevelManager;
			}
			return _instance;
		}
	}

	/// <summary>
	/// Stops (true) or plays (false) the background music.
	/// </summary>
	public void TurnOffSoundBackGround( bool x )
	{
		if( x == true )
		{
			GetComponent<AudioSource>().Stop();
		}
		else
		{
			GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Starts the level again.
	/// </summary>
	public void RespawmPlayerDie()
	{
		Application.LoadLevel( Application.loadedLevel );
	}
}

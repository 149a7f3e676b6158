using UnityEngine;

/// <summary>
/// The game's state across scenes: score, lives, coins, keys and the level's time.
/// </summary>
public class GameManager
{
	private static GameManager _instance;

	public int Points;
	public int Lifes;
	public int Coin;
	public int KeyItem;
	public int TimePlay;
	public Controller Player; // the player of the level being played
	public bool checkPoint;
	public bool checkRetry;

	/// <summary>
	/// Made on first use, with points, lives and coins loaded from the saved settings.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = new GameManager();
				_instance.Reset();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Reloads points, lives and coins from the saved settings.
	/// </summary>
	public void Reset()
	{
		Points = PlayerPrefs.GetInt( "PointPlaying" );
		Lifes = PlayerPrefs.GetInt( "Lifes" );
		Coin = PlayerPrefs.GetInt( "Coin" );
	}

	/// <summary>
	/// Stores the time left and shows it on the HUD.
	/// </summary>
	public void SetTimePlay( int time )
	{
		TimePlay = time;
		UIManager.Instance.SetTime( time );
	}
}

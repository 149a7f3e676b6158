using UnityEngine;
using UnityEngine.UI;
using DG.Tweening; 

/// <summary>
/// The panel shown when the player dies.
/// </summary>
public class UIPlayerDie : MonoBehaviour
{
	public Image imageWhite;
	public Image imageTitle;
	public Image imageSettingBoard;
	public GameObject ButtonRetry;
	public GameObject ButtonQuit;
	public Text textQuit;

	public AudioClip ClickSound; // the sound played when a button is clicked


	private bool active;
	void Start()
	{
		// All parts of the panel start hidden; SetActiveUIPlayerDie shows them.
		imageWhite.GetComponent<Image>().enabled = false;
		imageTitle.GetComponent<Image>().enabled = false;
		imageSettingBoard.GetComponent<Image>().enabled = false;
		ButtonRetry.SetActive( false );
		ButtonQuit.SetActive( false );
		textQuit.GetComponent<Text>().enabled = false;
	}
	/// <summary>
	/// Hien UI player die
	/// </summary>
	public void SetActiveUIPlayerDie( bool x )
	{
		active = true;
		imageWhite.GetComponent<Image>().enabled = true;
		imageTitle.GetComponent<Image>().enabled = true;
		imageSettingBoard.GetComponent<Image>().enabled = true;
		ButtonRetry.SetActive( true );
		ButtonQuit.SetActive( true );
		textQuit.GetComponent<Text>().enabled = true;
	}

	/// <summary>
	/// Retry
	/// </summary>
	public void Retry()
	{
		if( ClickSound != null )
		{
			// we play the sound
			PersistentSingleton<SoundsManager>.Instance.PlaySound(ClickSound,this.transform.position);
		}

		imageWhite.GetComponent<Image>().enabled = false;
		imageTitle.GetComponent<Image>().enabled = false;
		imageSettingBoard.GetComponent<Image>().enabled = false;

		ButtonRetry.SetActive( false );
		ButtonQuit.SetActive( false );
		textQuit.GetComponent<Text>().enabled = false;
		// respawm player
		if( GameManager.Instance.Lifes > 0 )
		{
			LevelManager.Instance.RespawmPlayerDie();
		}

		GameManager.Instance.checkRetry = true;
	}

	/// <summary>
	/// Quits the map.
	/// </summary>
	public void QuitMap()
	{
		if( ClickSound != null )
		{
			// we play the sound
			PersistentSingleton<SoundsManager>.Instance.PlaySound(ClickSound,this.transform.position);
		}
		Application.LoadLevel( "World map" );
	}
}

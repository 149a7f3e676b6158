/*
 * Main menu buttons: Play loads the scene named by Map, Quit opens UIManager's quit dialog, and
 * RateGame opens the store page.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening; 

public class UIMenu : MonoBehaviour {
	public 	string Map;
	void Start () {
	}

	public void PlayGame()
	{
		Application.LoadLevel( Map );
	}

	public void Rate()
	{
	}
	public void QuitGame()
	{
		UIManager.Instance.SetActiveUIQuitGame( true );
	}
	public void RateGame()
	{

		Application.OpenURL( "https://play.google.com/store/apps/details?id=YOUR_APP_ID" );
	}
}

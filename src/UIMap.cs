/*
 * Drives the world map buttons: Start hides the ads button when the NoAds pref is 1, and handlers
 * pass play and reset to the WordMap on Point, load scenes, open settings or buy "no_ads".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening; 

public class UIMap : MonoBehaviour
{

	public  string backToMenu;
	public string caiGiDo ;
	public GameObject Point;
	public GameObject ButtonAds;
	void Start()
	{
		if( PlayerPrefs.GetInt("NoAds") == 1 )
		{
			ButtonAds.SetActive( false );
		}
		else
		{
			ButtonAds.SetActive ( true );
		}

	}
	public void PressPlay()
	{
		Point.GetComponent<WordMap>().PlayGame();
	}
	public void BackToMenu()
	{
		Application.LoadLevel( backToMenu);
	}
	/// <summary>
	/// Sets NumberUnlock back to 1 and zeroes the saved status and points, then resets the
	/// GameManager and the map point before reloading this scene.
	/// </summary>
	public void CaiGiDo()
	{
		// Reset level
		PlayerPrefs.SetInt("NumberUnlock",1);

		// Trang thai player
		PlayerPrefs.SetInt("StatusPlayer",0);
		PlayerPrefs.SetInt("PointPlaying",0);
		PlayerPrefs.SetInt("DaCai",0);
		GameManager.Instance.Reset();

		Point.GetComponent<WordMap>().ResetPoint();

		Application.LoadLevel( Application.loadedLevel );

		// Xoa UI Tutorial
		for(int i = 0 ;i<11;i++)
		{
			// Clears the eleven keys Tutorial0 through Tutorial10.
			PlayerPrefs.SetInt("Tutorial" + Convert.ToString( i ),0);
		}
	}

	/// <summary>
	/// Setting
	/// </summary>
	public  void Setting()
	{
		UIManager.Instance.SetActiveUISetting( true );
	}

	public void PressButtonShop()
	{
		Application.LoadLevel("Shop Menu");
	}

	public void PressButtonAds()
	{
		Soomla.Store.StoreInventory.BuyItem("no_ads");
	}
}

using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tutorial: its pictures and its help page.
/// </summary>
public class UITutorial : MonoBehaviour
{
	public Image Picture; // the tutorial picture being shown
	public GameObject Help; // the help page
	public Sprite[] Sprites; // the tutorial pictures

	public void SetActiveTutirial( bool x )
	{
		Picture.gameObject.SetActive( x );
	}

	public void SetHelpTutorial( bool x )
	{
		Help.SetActive( x );
	}

	/// <summary>
	/// Shows tutorial picture i and marks it as seen.
	/// </summary>
	public void SetSpriteTutorial( int i )
	{
		Picture.gameObject.SetActive( true );
		Picture.sprite = Sprites[ i ];
		PlayerPrefs.SetInt( "Tutorial" + Convert.ToString( i ), 1 );
	}
}

using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Scene-level HUD controller. The flags atWorldMap, atMenu and atShop are set per scene in the
/// inspector and decide which panels show and whether the level timer and progress bar run.
/// </summary>
public class UIManager : MonoBehaviour
{
	//references for the UI elements we need to control from the code

	public GameObject ButtonPause;
	public GameObject TimeSplash;
	public GameObject LeftPanel; //the panel on the left that contains the lifes
	public GameObject RightPanel; //the panel on the right that contains the pause button
	public GameObject RightUpPanel;
	public GameObject LeftUpPanel;
	public GameObject WorldMapPanel;
	public Text LevelText; // the label that displays the level
	public Text LifesText; // the label that displays the lifes
	public Text CoinText;
	public Text PointsText; // the label that displays the player's current points
	public Text TimeText; // the label that displays how much time is left to finish the level
	public Image HeadWhite; // head mario when at the map

	public GameObject UIDiamond1;
	public GameObject UIDiamond2;
	public GameObject UIDiamond3;
	public GameObject mStageClear; // Stage clear panel
	public GameObject UIGameOver; // GameOver UI
	public GameObject UISetting; // UI Setting
	public GameObject UIQuitGame; // UI quit game
	public Image BlackImage;
	protected static UIManager _instance; //a static reference to the UIManager instance

	public bool atWorldMap;

	public GameObject UITutorial;
	public GameObject UIMenu;

	public GameObject UIQuitGamePlay;

	public GameObject UIHeart;

	public GameObject UIPlayerDie;

	public GameObject UIShop;

	public GameObject UIBuy5Lifes;

	public GameObject UIUpdateLevel;

	public Text textKey;
	public GameObject UIBuyKey;

	public bool pauseGame;

	public Image HeadWhite1; // the head that moves along the level progress bar

	/// <summary>
	/// Singleton pattern implementation
	/// </summary>
	/// <value>The instance.</value>
	public static UIManager Instance
	{
		// Lazily finds the component in the scene on first use, so the first access should come
		// after the scene has loaded; returns null if the scene has none.
		get
		{
			//if the _instance field has not been set yet, do it now
			if( _instance == null )
			{
				// find the UIManager in the scene
				_instance = FindObjectOfType( typeof( UIManager ) ) as UIManager;
			}
			//return the instance
			return _instance;
		}
	}

	/// <summary>
	/// Only hides or shows the text components; the panels that hold them stay active.
	/// </summary>
	public void SetHBUIActive( bool state )
	{
		/*
		 * Set the state of all the UI elements of the HUD
		 * used by the CameraController to hide the UI if need be
		 */
		if( LevelText != null )
		{
			LevelText.GetComponent<Text>().enabled = state;
		}
		if( LifesText != null )
		{
			LifesText.enabled = state;
		}
		if( CoinText != null )
		{
			CoinText.enabled = state;
		}
		if( PointsText != null )
		{
			PointsText.enabled = state;
		}
		if( TimeText != null )
		{
			TimeText.GetComponent<Text>().enabled = state;
		}
	}

	public virtual void SetTimeSplash(bool state)
	{
		if( TimeSplash != null )
		{
			TimeSplash.SetActive(state);
		}
	}
	/// <summary>
	/// Refreshes the points being displayed
	/// </summary>
	public virtual void RefreshPoints()
	{
		if( PointsText != null )
		{
			// Pads the score to eight digits, e.g. 1234 shows as "Score : 00001234".
			PointsText.text = "Score : " + GameManager.Instance.Points.ToString( "00000000" );
		}
	}

	/// <summary>
	/// Sets the name of the level being displayed.
	/// </summary>
	/// <param name="name">Name.</param>
	public virtual void SetLevelName( string name )
	{
		if( LevelText != null )
		{
			LevelText.text = "World : " + name;
		}
	}

	/// <summary>
	/// Sets the lifes
	/// </summary>
	public void SetLifes( int n )
	{
		if( LifesText != null )
		{
			// Shows the GameManager value, not the argument; n is ignored.
			LifesText.text = " x " + GameManager.Instance.Lifes;
		}
	}
	public void SetCoin( int n )
	{
		if( CoinText != null )
		{
			// Two-digit padding, e.g. 7 coins shows as "x 07"; values of 100 or more simply widen.
			CoinText.text = "x " + GameManager.Instance.Coin.ToString( "00");
		}
	}
	public void SetTextKey(int n)
	{
		if( textKey != null )
		{
			textKey.text = "x" + GameManager.Instance.KeyItem.ToString( "00");
		}
	}

	/// <summary>
	/// Refreshes all the texts on the UI, usually called by the GameManager after something changed
	/// </summary>
	public void Refresh()
	{
		// Unlike the single setters, this has no null checks, so every one of these five labels
		// must be assigned.
		PointsText.text = "Score : " + GameManager.Instance.Points.ToString( "00000000" );
		LifesText.text = "x " + GameManager.Instance.Lifes;
		CoinText.text = "x " + GameManager.Instance.Coin.ToString( "00");
		TimeText.text = "" + GameManager.Instance.TimePlay.ToString( "000");
		textKey.text = "x" + GameManager.Instance.KeyItem.ToString( "00");
	}
	/// <summary>
	/// Sets the time left to display
	/// added the "!=" so we check first if there is a time text actually displayed
	/// </summary>
	/// <param name="time">Time.</param>
	public void SetTime(float time)
	{
		// Time shows as three digits, e.g. 45 gives "045". Below 30 seconds each call starts
		// another Flicker coroutine unless the game is paused.
		if( TimeText.text != null )
		{
			//set the time text to display the time
			TimeText.text = "" + GameManager.Instance.TimePlay.ToString( "000");
			//if the level is close to end, let's flicker the time text
			if( time < 30 && !pauseGame )
				StartCoroutine( "Flicker" );
		}

	}

	private Transform _player; // A reference to the player
	private Vector3 _lastPosition; // The position where the player was last frame
	/// <summary>
	/// Set while a one-second countdown tick is pending so FixedUpdate schedules only one Invoke at
	/// a time.
	/// </summary>
	private bool checkTime ;   // when player run,check that just 1 coroutine is called

	private Vector3 startPosPlayer;

	private Vector3 StartPosHead;
	/// <summary>
	/// At world map - Update the UI
	/// </summary>
	void Awake()
	{
		// The shop scene hides every HUD panel and the menu, so those references must be set even
		// in the shop scene.
		if( atShop == true )
		{
			atWorldMap = false;
			LeftPanel.SetActive( false );
			RightPanel.SetActive( false );
			RightUpPanel.SetActive( false );
			LeftUpPanel.SetActive( false );
			WorldMapPanel.SetActive( false );
			this.UIMenu.SetActive( false );
			if( this.UIShop != null )
			{
				this.UIShop.SetActive( true );
			}
		}
		else
		{
			if( this.UIShop != null )
			{
				this.UIShop.SetActive( false );
			}

			if( atWorldMap == true )
			{
				SetWorldMapUI( true );
			}
			else
			{
				SetWorldMapUI( false );
			}
		}
	}



	private GameObject _camera;
	public  bool atMenu;
	public bool atShop;
	/// <summary>
	/// Player, camera and progress-head positions are read only in a level scene; FixedUpdate
	/// relies on them.
	/// </summary>
	void Start()
	{
		if( UIHeart != null )
		{
			UIHeart.SetActive( false );
		}
		if( atWorldMap == false && atShop == false )
		{
			// we get the player's transform
			_player = GameManager.Instance.Player.transform;

			// Leaves early without recording start positions, and the ad, checkpoint and life
			// handling below is skipped as well.
			if( _player.GetComponent<Controller>() == null)
				return;

			// we set its position as the last one
			_lastPosition = _player.position;
			startPosPlayer = _player.position;
			StartPosHead = HeadWhite1.rectTransform.localPosition;

			_camera = GameObject.FindGameObjectWithTag("MainCamera");
		}

		// Banner ads show only on the world map or menu and only while NoAds is not 1.
		if( Instance.atWorldMap == true || Instance.atMenu == true )
		{
			if( PlayerPrefs.GetInt("NoAds") != 1 )
			{
				GoogleMobileAdsScript.ShowBanner();
			}
		}

		if( Instance.atWorldMap == true || Instance.atMenu == true || Instance.atShop == true)
		{
			GameManager.Instance.checkPoint = false;
		}

		// Out of lives: NumberUnlock is set to the stored Level for levels 1 to 36 (other values
		// leave it unchanged), then score, status, coins and lives (5) are reset.
		if( GameManager.Instance.Lifes <= 0  )
		{
			if( PlayerPrefs.GetInt("Level") == 1 )
			{
				PlayerPrefs.SetInt("NumberUnlock",1);
			}
			else if( PlayerPrefs.GetInt("Level") == 2 )
			{
				PlayerPrefs.SetInt("NumberUnlock",2);
			}
			else if( PlayerPrefs.GetInt("Level") == 3 )
			{
				PlayerPrefs.SetInt("NumberUnlock",3);
			}
			else if( PlayerPrefs.GetInt("Level") == 4 )
			{
				PlayerPrefs.SetInt("NumberUnlock",4);
			}
			else if( PlayerPrefs.GetInt("Level") == 5 )
			{
				PlayerPrefs.SetInt("NumberUnlock",5);
			}
			else if( PlayerPrefs.GetInt("Level") == 6 )
			{
				PlayerPrefs.SetInt("NumberUnlock",6);
			}
			else if( PlayerPrefs.GetInt("Level") == 7 )
			{
				PlayerPrefs.SetInt("NumberUnlock",7);
			}
			else if( PlayerPrefs.GetInt("Level") == 8 )
			{
				PlayerPrefs.SetInt("NumberUnlock",8);
			}
			else if( PlayerPrefs.GetInt("Level") == 9 )
			{
				PlayerPrefs.SetInt("NumberUnlock",9);
			}
			else if( PlayerPrefs.GetInt("Level") == 10 )
			{
				PlayerPrefs.SetInt("NumberUnlock",10);
			}
			else if( PlayerPrefs.GetInt("Level") == 11 )
			{
				PlayerPrefs.SetInt("NumberUnlock",11);
			}
			else if( PlayerPrefs.GetInt("Level") == 12 )
			{
				PlayerPrefs.SetInt("NumberUnlock",12);
			}
			else if( PlayerPrefs.GetInt("Level") == 13 )
			{
				PlayerPrefs.SetInt("NumberUnlock",13);
			}
			else if( PlayerPrefs.GetInt("Level") == 14 )
			{
				PlayerPrefs.SetInt("NumberUnlock",14);
			}
			else if( PlayerPrefs.GetInt("Level") == 15 )
			{
				PlayerPrefs.SetInt("NumberUnlock",15);
			}
			else if( PlayerPrefs.GetInt("Level") == 16 )
			{
				PlayerPrefs.SetInt("NumberUnlock",16);
			}
			else if( PlayerPrefs.GetInt("Level") == 17 )
			{
				PlayerPrefs.SetInt("NumberUnlock",17);
			}
			else if( PlayerPrefs.GetInt("Level") == 18 )
			{
				PlayerPrefs.SetInt("NumberUnlock",18);
			}
			else if( PlayerPrefs.GetInt("Level") == 19 )
			{
				PlayerPrefs.SetInt("NumberUnlock",19);
			}
			else if( PlayerPrefs.GetInt("Level") == 20 )
			{
				PlayerPrefs.SetInt("NumberUnlock",20);
			}
			else if( PlayerPrefs.GetInt("Level") == 21 )
			{
				PlayerPrefs.SetInt("NumberUnlock",21);
			}
			else if( PlayerPrefs.GetInt("Level") == 22 )
			{
				PlayerPrefs.SetInt("NumberUnlock",22);
			}
			else if( PlayerPrefs.GetInt("Level") == 23 )
			{
				PlayerPrefs.SetInt("NumberUnlock",23);
			}
			else if( PlayerPrefs.GetInt("Level") == 24 )
			{
				PlayerPrefs.SetInt("NumberUnlock",24);
			}
			else if( PlayerPrefs.GetInt("Level") == 25 )
			{
				PlayerPrefs.SetInt("NumberUnlock",25);
			}
			else if( PlayerPrefs.GetInt("Level") == 26 )
			{
				PlayerPrefs.SetInt("NumberUnlock",26);
			}
			else if( PlayerPrefs.GetInt("Level") == 27 )
			{
				PlayerPrefs.SetInt("NumberUnlock",27);
			}
			else if( PlayerPrefs.GetInt("Level") == 28 )
			{
				PlayerPrefs.SetInt("NumberUnlock",28);
			}
			else if( PlayerPrefs.GetInt("Level") == 29 )
			{
				PlayerPrefs.SetInt("NumberUnlock",29);
			}
			else if( PlayerPrefs.GetInt("Level") == 30 )
			{
				PlayerPrefs.SetInt("NumberUnlock",30);
			}
			else if( PlayerPrefs.GetInt("Level") == 31 )
			{
				PlayerPrefs.SetInt("NumberUnlock",31);
			}
			else if( PlayerPrefs.GetInt("Level") == 32 )
			{
				PlayerPrefs.SetInt("NumberUnlock",32);
			}
			else if( PlayerPrefs.GetInt("Level") == 33 )
			{
				PlayerPrefs.SetInt("NumberUnlock",33);
			}
			else if( PlayerPrefs.GetInt("Level") == 34 )
			{
				PlayerPrefs.SetInt("NumberUnlock",34);
			}
			else if( PlayerPrefs.GetInt("Level") == 35 )
			{
				PlayerPrefs.SetInt("NumberUnlock",35);
			}
			else if( PlayerPrefs.GetInt("Level") == 36 )
			{
				PlayerPrefs.SetInt("NumberUnlock",36);
			}

			PlayerPrefs.SetInt("StatusPlayer",0);
			PlayerPrefs.SetInt("PointPlaying",0);
			PlayerPrefs.SetInt("Lifes",5);
			PlayerPrefs.SetInt("Coin",0);
			GameManager.Instance.Reset();
		}
	}

	public bool bonusMap;
	public GameObject UITimeOut; // UI hết giờ
	private bool finishLevel;
	private bool endTime; // check xem hết giờ chưa
	public GameObject BackGroundHealth;

	void FixedUpdate()
	{
		// No countdown or progress bar outside a level.
		if( atWorldMap == true || atShop == true)
		{
			return;
		}

		if( GameManager.Instance.Player != null && !GameManager.Instance.Player.BehaviorState.IsDead && !GameManager.Instance.Player.BehaviorState.Burn )
		{
			// Each pass where no tick is pending pushes the time to the GameManager and, if
			// activeTime is set, schedules Time() one second later, giving one decrement per
			// second.
			if( time >= 0 && checkTime == false && finishLevel == false )
			{
				checkTime = true;
				GameManager.Instance.SetTimePlay( time );
				if( activeTime == true )
				{
					Invoke("Time",1f);
				}
			}
		}

		// endTime makes the time-out act once: a normal level kills the player, a bonus map
		// freezes movement and shows the time-out panel.
		if( time <= 0 && finishLevel == false && endTime == false )
		{
			if( bonusMap == false )
			{
				endTime = true;
				GameManager.Instance.Player.EnemyKillPlayer();
			}
			else 
			{
				// bonus map
				GameManager.Instance.Player.BehaviorState.CanMoveFreely = false;
				GameManager.Instance.Player.BehaviorState.CanJump = false;
				endTime = true;
				UITimeOut.GetComponent<UITimeOut>().SetActiveUITimeOut( true );
			}
		}

		// Levels without both start and end markers have no progress bar.
		if( EndLevel == null || StartLevel == null )
		{
			return;
		}
		//tinh toan pos cho head trang
		float currentStep =  _player.position.x - _lastPosition.x;
		// Moves the head by the player's step scaled to a 135.5-unit bar, e.g. a 2-unit step in a
		// 100-unit level moves it 2.71 units. Only while between the start position and the end
		// marker.
		if(Mathf.Abs(currentStep) > 0 && _player.transform.position.x > startPosPlayer.x && _player.transform.position.x < EndLevel.transform.position.x )
		{
			HeadWhite1.GetComponent<RectTransform>().localPosition = new Vector3( HeadWhite1.GetComponent<RectTransform>().localPosition.x + currentStep/ Mathf.Abs(EndLevel.transform.position.x - StartLevel.transform.position.x )* 135.5f, HeadWhite1.GetComponent<RectTransform>().localPosition.y ,HeadWhite1.GetComponent<RectTransform>().localPosition.z);
			if( _player.position.x - StartLevel.transform.position.x > 0 )
			{
				_lastPosition = _player.position;
			}
			else
			{
				_lastPosition = StartLevel.transform.position;
			}
		}
		else
		{
			// Outside the range the head snaps to its start position, or to x = 89.5 past the end.
			if( _player.transform.position.x < startPosPlayer.x  )
			{
				HeadWhite1.GetComponent<RectTransform>().localPosition = new Vector3( StartPosHead.x, StartPosHead.y, StartPosHead.z);
			}
			else if( _player.transform.position.x > EndLevel.transform.position.x  )
			{
				HeadWhite1.GetComponent<RectTransform>().localPosition = new Vector3( 89.5f, StartPosHead.y, StartPosHead.z);
			}
		}
	}

	public void SetEndLevel(bool x)
	{
		// The argument is ignored; once set, the countdown stops for the rest of the scene.
		finishLevel = true;
	}

	public GameObject StartLevel;
	public GameObject EndLevel;



	public bool activeTime = true;
	/// <summary>
	/// Seconds left; counts down one per Time() call.
	/// </summary>
	public int time = 300;
	private void Time()
	{
		time -=1;
		checkTime = false;
	}

	/// <summary>
	/// Sets the position of diamond.
	/// </summary>
	/// <param name="i">The index.</param>
	/// <param name="pos">Position.</param>
	public void SetPosDiamond(int i, Vector3 pos)
	{
		if( i == 1 )
		{
			// Maps the diamond's world x onto the same 135.5-unit bar from a left offset of about
			// -39, e.g. halfway through the level gives -39.5 + 67.75 = 28.25.
			UIDiamond1.GetComponent<RectTransform>().localPosition = new Vector3( -39.5f + (pos.x - StartLevel.transform.position.x ) * 135.5f/( EndLevel.transform.position.x - StartLevel.transform.position.x ), UIDiamond1.GetComponent<RectTransform>().localPosition.y , UIDiamond1.GetComponent<RectTransform>().localPosition.z );
		}
		if( i == 2 )
		{
			UIDiamond2.GetComponent<RectTransform>().localPosition = new Vector3( -39.0f + (pos.x - StartLevel.transform.position.x ) * 135.5f/( EndLevel.transform.position.x - StartLevel.transform.position.x ), UIDiamond2.GetComponent<RectTransform>().localPosition.y , UIDiamond2.GetComponent<RectTransform>().localPosition.z );
		}
		if( i == 3 )
		{
			UIDiamond3.GetComponent<RectTransform>().localPosition = new Vector3( -39.0f + (pos.x - StartLevel.transform.position.x ) * 135.5f/( EndLevel.transform.position.x - StartLevel.transform.position.x ), UIDiamond3.GetComponent<RectTransform>().localPosition.y , UIDiamond3.GetComponent<RectTransform>().localPosition.z );
		}
	}
	public void SetUIDiamond(int i)
	{
		if( i == 1 )
		{
			UIDiamond1.GetComponent<UIDiamon>().state = true;
		}
		if( i == 2 )
		{
			UIDiamond2.GetComponent<UIDiamon>().state = true;
		}
		if( i == 3 )
		{
			UIDiamond3.GetComponent<UIDiamon>().state = true;
		}
	}
	/// <summary>
	/// Flicker Time
	/// </summary>
	/// <returns>The flicker.</returns>
	protected virtual IEnumerator Flicker()
	{
		// Runs once per start: white for half a second, then red; repeated starts make the colour
		// blink.
		TimeText.GetComponent<Text>().color = Color.white;
		yield return new WaitForSeconds (0.5f);
		TimeText.GetComponent<Text>().color = Color.red;
		yield return new WaitForSeconds (0.5f);
	}

	/// <summary>
	/// Hien man hinh stage clear
	/// </summary>
	/// <param name="i">If set to <c>true</c> i.</param>
	public void SetActiveStageClear( bool i )
	{
		mStageClear.GetComponent<StageClear>().SetActiveChil(i);

		LevelManager.Instance.TurnOffSoundBackGround( true );
		LeftPanel.SetActive( false );
		RightPanel.SetActive( false );
	}

	/// <summary>
	/// Hien man hinh Game OVer
	/// </summary>
	/// <param name="i">If set to <c>true</c> i.</param>
	public void SetActiveUIGameOver( bool i )
	{
		// No game-over panel on the menu or world map.
		if( Instance.atMenu == true || Instance.atWorldMap == true )
		{
			return;
		}
		this.UIGameOver.GetComponent<UIGameOver>().SetActiveUI( i );

		LeftPanel.SetActive( false );
		RightPanel.SetActive( false );
	}

	/// <summary>
	/// Hien man hinh setting
	/// </summary>
	/// <param name="i">If set to <c>true</c> i.</param>
	public void SetActiveUISetting( bool i )
	{
		this.UISetting.GetComponent<UISetting>().SetActiveUI( i );
	}

	/// <summary>
	/// Hien man hinh quit game
	/// </summary>
	/// <param name="i">If set to <c>true</c> i.</param>
	public void SetActiveUIQuitGame( bool i )
	{
		this.UIQuitGame.GetComponent<UIQuitGame>().SetActiveUI( i );
	}
	public void SetActiveUIQuitGamePlay( bool i )
	{
		this.UIQuitGamePlay.GetComponent<UIQuitGamePlay>().SetActiveUI( i );
	}
	public void SetActiveUIButtonPause( bool i )
	{
		ButtonPause.SetActive( i );
	}
	public void SetActiveUIHeart( bool i )
	{
		this.UIHeart.SetActive( i );
	}
	public void SetActiveUIPlayerDie( bool i )
	{
		// hien thi UI
		this.UIPlayerDie.GetComponent<UIPlayerDie>().SetActiveUIPlayerDie( true );
	}
	public void SetHealth( float i )
	{
		BackGroundHealth.GetComponent<UIHeart>().SetHealth( i );
	}

	/// <summary>
	/// Hien thi over time
	/// </summary>

	public void SetActiveUITimeOut( bool x )
	{
		this.UITimeOut.GetComponent<UITimeOut>().SetActiveUITimeOut( x );
	}

	public void SetActiveUIBuy5Lifes( bool x )
	{
		// The buy-lives panel is never shown in the shop or on the world map, and it always opens
		// regardless of x.
		if( Instance.atShop == true )
		{
			return;
		}
		if( Instance.atWorldMap == true )
		{
			return;
		}
		this.UIBuy5Lifes.GetComponent<UIBuy5Lifes>().SetActiveUIBuy5Lifes( true );
	}
	public void SetActiveUIUpdateLevel( bool x)
	{
		this.UIUpdateLevel.GetComponent<UIUpdateLevel>().SetActiveUIUpdateLevel( x );
	}
	public void SetActiveUIBuyKey(bool x)
	{
		this.UIBuyKey.GetComponent<UIBuyKey>().SetActiveUIBuyKey( x );
	}
	/// <summary>
	///  hien thi black image
	/// </summary>

	private IEnumerator SetActiveBlackImageUp()
	{ 
		int i = 0;
		// Fades alpha from 0 to 255 in steps of 5 every 0.02 s, about 1 s in all; 255 is reached
		// exactly, so Convert.ToByte stays in range.
		while( i <= 255 )
		{ 
			Color32 color = new Color32( 255,255, 255, Convert.ToByte( i) );

			BlackImage.GetComponent<Image>().color = color;

			yield return new WaitForSeconds (0.02f);
			i = i + 5;
		}
		fadingIn = false;
	}
	private IEnumerator SetActiveBlackImageDown()
	{ 
		int i = 255;
		// Fades alpha from 255 down to 0 in steps of 5; the loop ends at -5 before it is
		// converted.
		while( i > -1 )
		{ 
			Color32 color = new Color32( 255,255, 255, Convert.ToByte( i) );
			BlackImage.GetComponent<Image>().color = color;

			yield return new WaitForSeconds (0.02f);
			i = i -5;
		}
		fadingOut = false;
	}
	private  bool fadingIn ;
	private bool fadingOut;
	public void SetActiveUIBlackImage( bool x )
	{
		if( x == true )
		{
			BlackImage.enabled = true;
			// Each flag blocks a second fade in the same direction until the running one finishes;
			// fade-in and fade-out can still overlap.
			if( fadingIn == false )
			{

				fadingIn = true;
				StartCoroutine( "SetActiveBlackImageUp" );
			}
		}
		else
		{
			if( fadingOut == false )
			{
				fadingOut= true;
				StartCoroutine( "SetActiveBlackImageDown" );
			}
		}
	}

	public void SetWorldMapUI( bool worldMap )
	{
		if( worldMap == true)
		{
			LeftPanel.SetActive( false );
			RightPanel.SetActive( false );
			RightUpPanel.SetActive( false );
			// On the menu scene the world-map flag shows the menu instead of the map panel.
			if( atMenu == true )
			{
				LeftUpPanel.SetActive( false );
				this.UIMenu.SetActive( true );
				WorldMapPanel.SetActive( false );
			}
			else
			{
				this.UIMenu.SetActive( false );
				WorldMapPanel.SetActive( true );
				LeftUpPanel.SetActive( true );
			}
		}
		else
		{
			WorldMapPanel.SetActive( false );
			LeftPanel.SetActive( true );
			LeftUpPanel.SetActive( true );
			RightPanel.SetActive( true );
			RightUpPanel.SetActive( true );
			this.UIMenu.SetActive( false );
		}

	}

	/// <summary>
	/// Tutorial
	/// </summary>
	/// <param name="x">If set to <c>true</c> x.</param>
	public void SetActiveUITutorial( bool x )
	{
		// Opening a tutorial sets pauseGame, which stops the time flicker, and hides the side
		// panels.
		pauseGame = true;
		this.UITutorial.SetActive( true );
		UITutorial.GetComponent<UITutorial>().SetActiveTutirial( true );
		UIManager.Instance.TurnOnOffTutorial( false );
	}
	public void SetHelpUITutorial( bool x )
	{
		pauseGame = true;
		this.UITutorial.SetActive( true );
		UITutorial.GetComponent<UITutorial>().SetHelpTutorial( true );
		UIManager.Instance.TurnOnOffTutorial( false );
	}
	public void SetSpriteTutorial( int i )
	{
		pauseGame = true;
		this.UITutorial.SetActive( true );
		this.UITutorial.GetComponent<UITutorial>().SetSpriteTutorial( i );
	}
	public void TurnOnOffTutorial( bool x )
	{
		// On the world map the side panels stay hidden whatever x is.
		if( atWorldMap == true )
		{
			LeftPanel.SetActive( false );
			RightPanel.SetActive( false );
		}
		else
		{
			LeftPanel.SetActive( x );
			RightPanel.SetActive( x );
		}
	}
}

// The example host. It does the engine's part for the game's scripts: it builds each scene that
// Application.LoadLevel names, runs the clock and passes on the commands read from its input, one
// a line, printing after each what a person would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	private static Assembly scripts = typeof( UIManager ).Assembly;
	private static List<GameObject> wired = new List<GameObject>(); // the scene's objects that the scripts refer to

	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.LoadLevel( "Menu" );
		Show();
		for( string line; ( line = Console.ReadLine() ) != null; )
		{
			if( line.Trim() == "" )
			{
				continue;
			}
			Console.WriteLine( "> " + line );
			try
			{
				Do( line.Split( ' ', StringSplitOptions.RemoveEmptyEntries ) );
			}
			catch( Exception e )
			{
				Console.WriteLine( "error: " + ( e.InnerException ?? e ).Message );
			}
			Show();
		}
	}

	/// <summary>
	/// Runs one command: wait S, move X, or Class.Method with its arguments (a click).
	/// </summary>
	private static void Do( string[] words )
	{
		if( words[ 0 ] == "wait" )
		{
			Engine.Run( double.Parse( words[ 1 ] ) );
			return;
		}
		if( words[ 0 ] == "move" )
		{
			GameManager.Instance.Player.transform.position = new Vector3( float.Parse( words[ 1 ] ), 0, 0 );
			return;
		}
		string[] names = words[ 0 ].Split( '.' );
		string[] args = words.Skip( 1 ).ToArray();
		Type type = scripts.GetTypes().First( t => t.Name == names[ 0 ] );
		// a component of the scene, a singleton such as GameManager, or a static class
		object target = typeof( Component ).IsAssignableFrom( type ) ? UnityEngine.Object.FindObjectOfType( type ) : type.GetProperty( "Instance" )?.GetValue( null );
		foreach( MethodInfo method in type.GetMethods().Where( m => m.Name == names[ 1 ] && m.GetParameters().Length <= args.Length ) )
		{
			ParameterInfo[] parameters = method.GetParameters();
			if( parameters.Length == 0 && args.Length > 0 )
			{
				continue;
			}
			if( target == null && method.IsStatic == false )
			{
				throw new Exception( "no " + type.Name + " in this scene" );
			}
			object[] values;
			try
			{
				// words beyond the last parameter belong to it, as in "Application.LoadLevel World map"
				values = parameters.Select( ( p, i ) => Parse( i == parameters.Length - 1 ? string.Join( " ", args.Skip( i ) ) : args[ i ], p.ParameterType ) ).ToArray();
			}
			catch( FormatException )
			{
				continue;
			}
			object result = method.Invoke( target, values );
			if( result != null )
			{
				Console.WriteLine( "= " + result );
			}
			return;
		}
		throw new Exception( "no " + words[ 0 ] + " that takes " + args.Length + " arguments" );
	}

	private static object Parse( string word, Type type )
	{
		if( type == typeof( Vector3 ) )
		{
			float[] xyz = word.Split( ',' ).Select( float.Parse ).ToArray();
			return new Vector3( xyz[ 0 ], xyz[ 1 ], xyz[ 2 ] );
		}
		return Convert.ChangeType( word, type );
	}

	/// <summary>
	/// Builds the scene that was loaded, if any, and prints what is on the screen.
	/// </summary>
	private static void Show()
	{
		if( Application.isLoadingLevel == true )
		{
			Application.isLoadingLevel = false;
			Build( Application.loadedLevelName );
			Engine.Wake();
		}
		UIManager ui = UIManager.Instance;
		GameManager game = GameManager.Instance;
		Console.WriteLine( "scene: " + Application.loadedLevelName );
		GameObject[] shown = wired.Where( o => o.activeSelf == true && o.GetComponent<Graphic>().enabled == true ).ToArray();
		Console.WriteLine( "shown: " + string.Concat( shown.Select( o => o.name + " " ) ) );
		Console.WriteLine( "labels: " + string.Concat( shown.Select( o => o.GetComponent<Text>() ).Where( t => t != null ).Select( t => t.name + " \"" + t.text + "\" " + Name( t.color ) + "; " ) ) );
		Console.WriteLine( "bar: head " + ui.HeadWhite1.rectTransform.localPosition.x + "; diamonds" + string.Concat( new[] { ui.UIDiamond1, ui.UIDiamond2, ui.UIDiamond3 }.Select( d => " " + d.transform.localPosition.x + "," + d.transform.localPosition.y + ( d.GetComponent<UIDiamon>().state ? " collected" : "" ) ) ) );
		Sprite picture = ui.UITutorial.GetComponent<UITutorial>().Picture.sprite;
		Console.WriteLine( "black image: alpha " + ui.BlackImage.color.a.ToString( "0.00" ) + ( ui.BlackImage.enabled ? "" : " (off)" ) + "; health " + ui.BackGroundHealth.GetComponent<Image>().fillAmount + ( picture == null ? "" : "; tutorial picture " + picture.name ) );
		Console.WriteLine( "game: points " + game.Points + " lives " + game.Lifes + " coins " + game.Coin + " keys " + game.KeyItem + " time " + game.TimePlay + " checkPoint " + game.checkPoint + " checkRetry " + game.checkRetry );
		if( game.Player != null )
		{
			Console.WriteLine( "player: x " + game.Player.transform.position.x + " dead " + game.Player.BehaviorState.IsDead + " moves " + game.Player.BehaviorState.CanMoveFreely + " jumps " + game.Player.BehaviorState.CanJump );
		}
	}

	private static string Name( Color c )
	{
		return c.r == 1 && c.g == 1 && c.b == 1 ? "white" : c.r == 1 && c.g == 0 && c.b == 0 ? "red" : "grey";
	}

	/// <summary>
	/// Builds what the scene file of that name holds: the HUD canvas in every scene, and the menu,
	/// the map, the shop or the level.
	/// </summary>
	private static void Build( string name )
	{
		Console.WriteLine( "load: " + name );
		wired.Clear();
		UIManager ui = new GameObject( "Canvas" ).AddComponent<UIManager>();
		ui.atMenu = name == "Menu";
		ui.atWorldMap = ui.atMenu || name == "World map";
		ui.atShop = name == "Shop Menu";
		ui.bonusMap = name.Contains( "Bonus" );
		Wire( ui, false );
		ui.BlackImage.enabled = false;
		ui.HeadWhite1.rectTransform.localPosition = new Vector3( -46, 0, 0 );
		ui.UIDiamond1.transform.localPosition = new Vector3( -39.5f, 10, 0 );
		ui.UIDiamond2.transform.localPosition = new Vector3( -39, 20, 0 );
		ui.UIDiamond3.transform.localPosition = new Vector3( -39, 30, 0 );
		ui.UITutorial.GetComponent<UITutorial>().Sprites = Enumerable.Range( 0, 11 ).Select( i => new Sprite { name = "Tutorial" + i } ).ToArray();
		ui.UIMenu.GetComponent<UIMenu>().Map = "World map";
		if( name == "World map" )
		{
			UIMap map = new GameObject( "Map" ).AddComponent<UIMap>();
			Wire( map, false );
			map.backToMenu = "Menu";
			map.Point.AddComponent<WordMap>();
		}
		if( ui.atWorldMap == false && ui.atShop == false )
		{
			new GameObject( "Player" ).AddComponent<Controller>();
			GameObject level = new GameObject( "Level" );
			level.AddComponent<LevelManager>();
			level.AddComponent<AudioSource>().clip = new AudioClip { name = "Background" };
			ui.StartLevel = new GameObject( "StartLevel" );
			ui.EndLevel = new GameObject( "EndLevel" );
			ui.EndLevel.transform.position = new Vector3( 100, 0, 0 );
			new GameObject( "Camera" ).tag = "MainCamera";
		}
	}

	/// <summary>
	/// Sets the behaviour's objects, labels, images and sounds, as a scene file does, and puts on
	/// an object the class it is named for. A panel that its class shows starts hidden, with all
	/// that it holds; the death panel hides its own parts.
	/// </summary>
	private static void Wire( MonoBehaviour behaviour, bool hidden )
	{
		foreach( FieldInfo field in behaviour.GetType().GetFields( BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly ) )
		{
			if( field.FieldType == typeof( AudioClip ) )
			{
				field.SetValue( behaviour, new AudioClip { name = field.Name } );
			}
			if( field.FieldType != typeof( GameObject ) && field.FieldType != typeof( Text ) && field.FieldType != typeof( Image ) || field.Name == "StartLevel" || field.Name == "EndLevel" )
			{
				continue;
			}
			GameObject o = new GameObject( field.Name );
			Graphic graphic = field.FieldType == typeof( Text ) ? o.AddComponent<Text>() : o.AddComponent<Image>();
			field.SetValue( behaviour, field.FieldType == typeof( GameObject ) ? o : graphic );
			wired.Add( o );
			Type type = scripts.GetType( field.Name == "mStageClear" ? "StageClear" : field.Name == "BackGroundHealth" ? "UIHeart" : field.Name.StartsWith( "UIDiamond" ) ? "UIDiamon" : field.Name );
			bool panel = type != null && type != typeof( UIPlayerDie ) && type.GetMethods().Any( m => m.Name.StartsWith( "SetActive" ) );
			o.SetActive( hidden == false && panel == false );
			if( type != null )
			{
				Wire( typeof( GameObject ).GetMethod( "AddComponent" ).MakeGenericMethod( type ).Invoke( o, null ) as MonoBehaviour, hidden || panel );
			}
		}
	}
}

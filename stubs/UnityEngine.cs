// Stand-in for the Unity engine, the game's host, which can't run here. It holds only the members
// that the scripts call, keeps the live objects and a clock, and plays the engine's loop when the
// example host asks it to (Engine). Nothing is drawn and no sound is heard: audio and links print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of all engine objects. A destroyed object compares equal to null, as in the engine.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==( Object a, Object b )
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull == bNull : (object)a == (object)b;
		}
		public static bool operator !=( Object a, Object b )
		{
			return !( a == b );
		}

		/// <summary>
		/// The first component of the type on an active object, or null.
		/// </summary>
		public static Object FindObjectOfType( Type type )
		{
			foreach( GameObject o in Engine.objects )
			{
				foreach( Component c in o.components )
				{
					if( o.activeSelf == true && type.IsInstanceOfType( c ) )
					{
						return c;
					}
				}
			}
			return null;
		}

		public static void Destroy( Object obj )
		{
			obj.destroyed = true;
			if( obj is GameObject )
			{
				( obj as GameObject ).components.ForEach( c => c.destroyed = true );
				Engine.objects.Remove( obj as GameObject );
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		/// <summary>
		/// A new object in the scene. Every object has a RectTransform here, as UI objects do.
		/// </summary>
		public GameObject( string name )
		{
			this.name = name;
			transform = AddComponent<RectTransform>();
			Engine.objects.Add( this );
		}

		public void SetActive( bool value )
		{
			activeSelf = value;
		}

		/// <summary>
		/// Adds a component; a behaviour gets Awake and Start when the engine next wakes the scene.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add( c );
			if( c is MonoBehaviour )
			{
				Engine.fresh.Add( c as MonoBehaviour );
			}
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find( c => c is T ) as T;
		}

		public static GameObject FindGameObjectWithTag( string tag )
		{
			return Engine.objects.Find( o => o.activeSelf == true && o.tag == tag );
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Calls the method of that name after the delay in seconds.
		/// </summary>
		public void Invoke( string methodName, float time )
		{
			Engine.Later( this, time, () => Engine.Send( this, methodName ) );
		}

		/// <summary>
		/// Runs the coroutine method of that name: its first step now, each next one when its
		/// WaitForSeconds is over, or at the next fixed step.
		/// </summary>
		public void StartCoroutine( string methodName )
		{
			Step( Engine.Send( this, methodName ) as IEnumerator );
		}

		private void Step( IEnumerator routine )
		{
			if( routine.MoveNext() == true )
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Engine.Later( this, wait == null ? 0 : wait.seconds, () => Step( routine ) );
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		/// <summary>
		/// Objects have no parents here, so the local position is the position.
		/// </summary>
		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}

	public class RectTransform : Transform
	{
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		public static Color white = new Color( 1, 1, 1, 1 );
		public static Color red = new Color( 1, 0, 0, 1 );

		public Color( float r, float g, float b, float a )
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32( byte r, byte g, byte b, byte a )
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color( Color32 c )
		{
			return new Color( c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f );
		}
	}

	public static class Mathf
	{
		public static float Abs( float f )
		{
			return Math.Abs( f );
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds( float seconds )
		{
			this.seconds = seconds;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	/// <summary>
	/// Plays its clip; here it prints what would be heard.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine( "audio: " + name + " plays " + clip.name + " at x " + transform.position.x );
		}

		public void Stop()
		{
			isPlaying = false;
			Console.WriteLine( "audio: " + name + " stops " + clip.name );
		}
	}

	/// <summary>
	/// Saved settings, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt( string key )
		{
			return GetInt( key, 0 );
		}

		public static int GetInt( string key, int defaultValue )
		{
			int value;
			return ints.TryGetValue( key, out value ) ? value : defaultValue;
		}

		public static void SetInt( string key, int value )
		{
			ints[ key ] = value;
		}
	}

	public static class Application
	{
		/// <summary>
		/// The scenes in the order they were first loaded; a scene's index is its place here.
		/// </summary>
		private static List<string> scenes = new List<string>();
		public static int loadedLevel;
		public static string loadedLevelName;
		/// <summary>
		/// Set by LoadLevel until the host has built the new scene.
		/// </summary>
		public static bool isLoadingLevel;

		/// <summary>
		/// Destroys the scene's objects and records the new scene; the host builds what it holds.
		/// </summary>
		public static void LoadLevel( string name )
		{
			Array.ForEach( Engine.objects.ToArray(), o => Object.Destroy( o ) );
			if( scenes.Contains( name ) == false )
			{
				scenes.Add( name );
			}
			loadedLevel = scenes.IndexOf( name );
			loadedLevelName = name;
			isLoadingLevel = true;
		}

		public static void LoadLevel( int index )
		{
			LoadLevel( scenes[ index ] );
		}

		public static void OpenURL( string url )
		{
			Console.WriteLine( "browser: opens " + url );
		}
	}

	/// <summary>
	/// The engine's loop: the live objects, the clock, and what is due on it.
	/// </summary>
	public static class Engine
	{
		/// <summary>
		/// Seconds of one fixed step.
		/// </summary>
		private const double FixedStep = 0.02;
		private static double time;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> fresh = new List<MonoBehaviour>();
		private static List<Tuple<double, MonoBehaviour, Action>> due = new List<Tuple<double, MonoBehaviour, Action>>();

		/// <summary>
		/// Sends Awake to each new behaviour, then Start.
		/// </summary>
		public static void Wake()
		{
			MonoBehaviour[] woken = fresh.ToArray();
			fresh.Clear();
			Array.ForEach( woken, b => Send( b, "Awake" ) );
			Array.ForEach( woken, b => Send( b, "Start" ) );
		}

		/// <summary>
		/// Runs the clock for the given seconds, in fixed steps.
		/// </summary>
		public static void Run( double seconds )
		{
			for( double end = time + seconds - FixedStep / 2; time < end; )
			{
				Wake();
				time += FixedStep;
				foreach( GameObject o in objects.ToArray() )
				{
					foreach( Component c in o.components.ToArray() )
					{
						if( o.activeSelf == true && c is MonoBehaviour && ( c as MonoBehaviour ).enabled == true )
						{
							Send( c as MonoBehaviour, "FixedUpdate" );
						}
					}
				}
				foreach( var call in due.ToArray() )
				{
					if( call.Item1 <= time + FixedStep / 2 && due.Remove( call ) && call.Item2 != null )
					{
						call.Item3();
					}
				}
			}
		}

		internal static void Later( MonoBehaviour owner, double delay, Action action )
		{
			due.Add( Tuple.Create( time + Math.Max( delay, FixedStep / 2 ), owner, action ) );
		}

		/// <summary>
		/// Calls the behaviour's method of that name, private ones too, if it has one and lives.
		/// </summary>
		internal static object Send( MonoBehaviour b, string methodName )
		{
			MethodInfo method = b.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
			return b == null || method == null ? null : method.Invoke( b, null );
		}
	}
}

using UnityEngine;

/// <summary>
/// A component of which the game needs one: found in the scene, or made when there is none.
/// </summary>
public class PersistentSingleton<T> : MonoBehaviour where T : Component, new()
{
	protected static T _instance;

	public static T Instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = FindObjectOfType( typeof( T ) ) as T;
			}
			if( _instance == null )
			{
				_instance = new GameObject( typeof( T ).Name ).AddComponent<T>();
			}
			return _instance;
		}
	}
}

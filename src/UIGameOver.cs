using UnityEngine;

/// <summary>
/// The game over panel, shown (true) or hidden (false).
/// </summary>
public class UIGameOver : MonoBehaviour
{
	public void SetActiveUI( bool x )
	{
		gameObject.SetActive( x );
	}
}

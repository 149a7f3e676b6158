using UnityEngine;

/// <summary>
/// The panel that asks whether to quit the game, shown (true) or hidden (false).
/// </summary>
public class UIQuitGame : MonoBehaviour
{
	public void SetActiveUI( bool x )
	{
		gameObject.SetActive( x );
	}
}

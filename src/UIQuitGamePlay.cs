using UnityEngine;

/// <summary>
/// The panel that asks whether to quit the level, shown (true) or hidden (false).
/// </summary>
public class UIQuitGamePlay : MonoBehaviour
{
	public void SetActiveUI( bool x )
	{
		gameObject.SetActive( x );
	}
}

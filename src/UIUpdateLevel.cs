using UnityEngine;

/// <summary>
/// The panel that offers to unlock the next level, shown (true) or hidden (false).
/// </summary>
public class UIUpdateLevel : MonoBehaviour
{
	public void SetActiveUIUpdateLevel( bool x )
	{
		gameObject.SetActive( x );
	}
}

using UnityEngine;

/// <summary>
/// The time-out panel, shown (true) or hidden (false).
/// </summary>
public class UITimeOut : MonoBehaviour
{
	public void SetActiveUITimeOut( bool x )
	{
		gameObject.SetActive( x );
	}
}

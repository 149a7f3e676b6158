using UnityEngine;

/// <summary>
/// The settings panel, shown (true) or hidden (false).
/// </summary>
public class UISetting : MonoBehaviour
{
	public void SetActiveUI( bool x )
	{
		gameObject.SetActive( x );
	}
}

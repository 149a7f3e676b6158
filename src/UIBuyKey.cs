using UnityEngine;

/// <summary>
/// The panel that offers keys, shown (true) or hidden (false).
/// </summary>
public class UIBuyKey : MonoBehaviour
{
	public void SetActiveUIBuyKey( bool x )
	{
		gameObject.SetActive( x );
	}
}

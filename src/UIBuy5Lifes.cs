using UnityEngine;

/// <summary>
/// The panel that offers five lives, shown (true) or hidden (false).
/// </summary>
public class UIBuy5Lifes : MonoBehaviour
{
	public void SetActiveUIBuy5Lifes( bool x )
	{
		gameObject.SetActive( x );
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The health bar.
/// </summary>
public class UIHeart : MonoBehaviour
{
	/// <summary>
	/// Sets the fill of the bar, from 0 (empty) to 1 (full).
	/// </summary>
	public void SetHealth( float health )
	{
		GetComponent<Image>().fillAmount = health;
	}
}

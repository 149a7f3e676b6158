using UnityEngine;

/// <summary>
/// The stage clear panel, shown (true) or hidden (false).
/// </summary>
public class StageClear : MonoBehaviour
{
	public void SetActiveChil( bool x )
	{
		gameObject.SetActive( x );
	}
}

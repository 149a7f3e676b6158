using UnityEngine;

/// <summary>
/// A diamond on the level's progress bar.
/// </summary>
public class UIDiamon : MonoBehaviour
{
	public bool state; // true once the diamond is collected
}

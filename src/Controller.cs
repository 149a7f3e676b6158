using UnityEngine;

/// <summary>
/// The player of a level.
/// </summary>
public class Controller : MonoBehaviour
{
	public BehaviorState BehaviorState = new BehaviorState();

	void Awake()
	{
		GameManager.Instance.Player = this;
	}

	/// <summary>
	/// Kills the player: one life is lost and the death panel opens.
	/// </summary>
	public void EnemyKillPlayer()
	{
		BehaviorState.IsDead = true;
		GameManager.Instance.Lifes -= 1;
		PlayerPrefs.SetInt( "Lifes", GameManager.Instance.Lifes );
		UIManager.Instance.SetActiveUIPlayerDie( true );
	}
}

/// <summary>
/// What the player is and may do.
/// </summary>
public class BehaviorState
{
	public bool IsDead;
	public bool Burn;
	public bool CanMoveFreely = true;
	public bool CanJump = true;
}

using UnityEngine;

/// <summary>
/// Plays an archer's clips on the messages that ButtonShoot and the enemy scripts send it.
/// </summary>
public class ArcherAnimation : MonoBehaviour
{
	public bool swordAvaible;

	void shooting (bool shoot)
	{
		if (shoot)
			animation.Play ("shooting");
		else
			animation.Stop ("shooting");
	}

	void swordAttack (bool attack)
	{
		if (attack)
			animation.Play ("swordStrike2");
		else
			animation.Stop ("swordStrike2");
	}

	// The weapon now in hand: true for the sword, false for the bow.
	void checkSwordMethodAvaible (bool sword)
	{
		swordAvaible = sword;
	}
}

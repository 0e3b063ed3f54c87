using UnityEngine;

/// <summary>
/// The level's shared references: the player and the waypoints that the animals, the jet ski rider
/// and the jet ski run to.
/// </summary>
public class Refrences : MonoBehaviour {

	public GameObject[] AnimalRunningPoints;
	public GameObject[] RunningPoints;
	public GameObject[] JetSkiMovePoints;

	/// <summary>
	/// The player is spawned at run time, so it is found by its tag.
	/// </summary>
	public GameObject Player
	{
		get { return GameObject.FindWithTag("Player"); }
	}
}

using UnityEngine;

/// <summary>
/// The level's shared references: the player and the waypoints that the animals, the jet ski rider
/// and the jet ski run to.
/// </summary>
public class Refrences : MonoBehaviour {

	/// <summary>
	/// Optional; the player is spawned at run time, so it is found by its tag when not set.
	/// </summary>
	public GameObject player;
	public GameObject[] AnimalRunningPoints;
	public GameObject[] RunningPoints;
	public GameObject[] JetSkiMovePoints;

	public GameObject Player
	{
		get
		{
			if (!player)
				player = GameObject.FindWithTag("Player");
			return player;
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the "PlayerSelectionMenu" object: shows the stats of the wolf picked in the 3D line-up.
/// </summary>
public class PlayerSelectionListener : MonoBehaviour {

	public Text nameText;
	public Text descriptionText;
	public Text attackText;
	public Text speedText;
	public Text jumpText;

	public void SetStats(int wolfIndex)
	{
		nameText.text = Constants.PLAYER_NAME[wolfIndex];
		descriptionText.text = Constants.PLAYER_DESCRIPTION[wolfIndex];
		attackText.text = Constants.attack[wolfIndex].ToString();
		speedText.text = Constants.speed[wolfIndex].ToString();
		jumpText.text = Constants.jump[wolfIndex].ToString();
	}
}

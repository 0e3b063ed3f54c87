using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Asks the billing service which of the game's products are owned and unlocks what they name.
/// </summary>
public class StoreManager : SingeltonBase<StoreManager>
{
	static readonly string[] products = {Constants.PACKAGE_1, Constants.PACKAGE_2, Constants.PACKAGE_3, Constants.PACKAGE_4,
		Constants.PACKAGE_5, Constants.PACKAGE_VGP, Constants.PACKAGE_UNLOCK_ALL_PLAYERS};

	public void RestoreCompletedTransactions ()
	{
		queryInventory ();
	}

	/// <summary>
	/// Variables.RestorePurchases tells whether anything was owned.
	/// </summary>
	public void queryInventory ()
	{
		Prime31.IAB.queryInventory (products, OnInventory);
	}

	void OnInventory (List<string> owned)
	{
		Variables.RestorePurchases = owned.Count > 0;
		foreach (string productId in owned)
			UnlockProduct (productId);
	}

	/// <summary>
	/// The unlock-all product unlocks every skin of every unit; the coin and gem packages unlock
	/// nothing.
	/// </summary>
	public void UnlockProduct (string productId)
	{
		if (productId != Constants.PACKAGE_UNLOCK_ALL_PLAYERS)
			return;
		foreach (bool[] skins in new bool[][] {UserPrefs.playerUnlockArray, UserPrefs.partner1UnlockArray, UserPrefs.partner2UnlockArray})
			for (int i = 0; i < skins.Length; i++)
				skins[i] = true;
		UserPrefs.Save ();
	}
}

/*
 * Popup that asks whether to unlock the selected character or partner texture. Start shows either
 * the coin price text or the in-app text, depending on which unit is active and its ID. Pressing
 * btn_Yes queries the store inventory when restoring purchases. Otherwise, for IDs 1 and 2, it
 * spends coins, saves the unlock, refreshes the PlayerBuyController and closes the popup. If the
 * popup came from the play button, it also advances the menu. Too few coins switches GameManager
 * to OUTOFCOINS. Any other button just closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;


public class BuyPopUpController : MonoBehaviour {

	/// <summary>
	/// Set through IsSourcePlayBtn. When true, a successful coin purchase also calls
	/// SwitchNextMenu.
	/// </summary>
	bool isSourcePlayBtn = false;

	public bool IsSourcePlayBtn {
		get {
			return isSourcePlayBtn;
		}
		set {
			isSourcePlayBtn = value;
		}
	}

	public Text buyText;
	public Image coinsSprite;

	string coinsUnlockText = "Unlock Texture\nfor\n\t    150 Coins?";
	string inAppUnlockText = "Do you want to\npurchase\nall textures\nfor 0.99$?";

	// Use this for initialization
	void Start () {


		// UnitActive 0 leaves the texts as the scene set them. 2 reads Partner1ID, 3 reads
		// Partner2ID, and any other nonzero value reads playerID.
		if(FindObjectOfType<PlayerMenuSelection>().UnitActive != 0){

			// The price comes from PLAYER_PRICES indexed by the active unit's ID, but only IDs 1 and
			// 2 show it.
			int id = UserPrefs.playerID;
			if(FindObjectOfType<PlayerMenuSelection>().UnitActive == 2){
				id = UserPrefs.Partner1ID;
			}
			else if(FindObjectOfType<PlayerMenuSelection>().UnitActive == 3){
				id = UserPrefs.Partner2ID;
			}
			// PLAYER_PRICES is indexed before the ID check, so every ID must lie inside the array
			// even when the in-app text is shown.
			coinsUnlockText = "Unlock Texture\nfor\n\t    " + Constants.PLAYER_PRICES [id] + " Coins?";
			if(id == 1){
				buyText.text = coinsUnlockText;
				coinsSprite.enabled = true;
			}	
			else if(id == 2){
				buyText.text = coinsUnlockText;
				coinsSprite.enabled = true;
			}	
			else{
				buyText.text = inAppUnlockText;
				coinsSprite.enabled = false;
			}
		}
	}

	public void onBtnClick(GameObject sender){
		if(sender.name.Equals("btn_Yes")){
			// In restore mode, Yes only queries the inventory and spends no coins.
			if(Variables.RestorePurchases){
				SingeltonBase<StoreManager>.Instance.queryInventory();
			}
			else{
				// The three blocks differ only in which ID and unlock array they use. Each
				// requires the ID to be 1 or 2; otherwise Yes does nothing and the popup stays
				// open.
				if(FindObjectOfType<PlayerMenuSelection>().UnitActive == 1){
					if(UserPrefs.playerID == 1 || UserPrefs.playerID == 2){
						// Example: with 200 coins and a price of 120, 80 remain. With 100 coins
						// the purchase is refused.
						if(UserPrefs.totalCoins >= Constants.PLAYER_PRICES[UserPrefs.playerID]){
							UserPrefs.totalCoins -= Constants.PLAYER_PRICES[UserPrefs.playerID];
							UserPrefs.playerUnlockArray[UserPrefs.playerID] = true;
							// Save is called only after both the coin total and the unlock flag
							// have changed.
							UserPrefs.Save();
							SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:"+UserPrefs.playerID);

							
							// The buy controller's buttons, buy panel and coin display are
							// refreshed before the popup is destroyed.
							PlayerBuyController buyController = GameObject.FindGameObjectWithTag("PlayerSelectionMenu").GetComponent<PlayerBuyController>();
							buyController.setButtonsStatus();
							buyController.setBuyPanel();
							buyController.setTotalCoins();

							destroyBuyMenu();
							if(isSourcePlayBtn){
								SingeltonBase<MenuManager>.Instance.SwitchNextMenu();
							}
						}
						else{
							
							SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.OUTOFCOINS);
						}
					}
				}
				if(FindObjectOfType<PlayerMenuSelection>().UnitActive == 2){
					if(UserPrefs.Partner1ID == 1 || UserPrefs.Partner1ID == 2){
						if(UserPrefs.totalCoins >= Constants.PLAYER_PRICES[UserPrefs.Partner1ID]){
							UserPrefs.totalCoins -= Constants.PLAYER_PRICES[UserPrefs.Partner1ID];
							UserPrefs.partner1UnlockArray[UserPrefs.Partner1ID] = true;
							UserPrefs.Save();
							SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:"+UserPrefs.playerID);

							
							PlayerBuyController buyController = GameObject.FindGameObjectWithTag("PlayerSelectionMenu").GetComponent<PlayerBuyController>();
							buyController.setButtonsStatus();
							buyController.setBuyPanel();
							buyController.setTotalCoins();

							destroyBuyMenu();
							if(isSourcePlayBtn){
								SingeltonBase<MenuManager>.Instance.SwitchNextMenu();
							}
						}
						else{
							
							SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.OUTOFCOINS);
						}
					}
				}
				if(FindObjectOfType<PlayerMenuSelection>().UnitActive == 3){
					if(UserPrefs.Partner2ID == 1 || UserPrefs.Partner2ID == 2){
						if(UserPrefs.totalCoins >= Constants.PLAYER_PRICES[UserPrefs.Partner2ID]){
							UserPrefs.totalCoins -= Constants.PLAYER_PRICES[UserPrefs.Partner2ID];
							UserPrefs.partner2UnlockArray[UserPrefs.Partner2ID] = true;
							UserPrefs.Save();
							SingeltonBase<GAManager>.Instance.LogDesignEvent("PlayerSelection:"+UserPrefs.playerID);
							
							
							PlayerBuyController buyController = GameObject.FindGameObjectWithTag("PlayerSelectionMenu").GetComponent<PlayerBuyController>();
							buyController.setButtonsStatus();
							buyController.setBuyPanel();
							buyController.setTotalCoins();
							
							destroyBuyMenu();
							if(isSourcePlayBtn){
								SingeltonBase<MenuManager>.Instance.SwitchNextMenu();
							}
						}
						else{
							
							SingeltonBase<GameManager>.Instance.ChangeState(GameManager.GameState.OUTOFCOINS);
						}
					}
				}
			}
				
		}
		else{
			destroyBuyMenu();
		}
	}
	/************ destroys the pop up menu *****************/
	void destroyBuyMenu(){
		// Destroys whichever object carries the BuyPopup tag, not necessarily this component's own
		// object.
		Object.Destroy(GameObject.FindWithTag("BuyPopup"));
	}
	/***************** Here you call the purchse function for purchasing the product ******************/
	void purchasePackage(){
		
		SingeltonBase<GameManager>.Instance.PurchasePackage("YOUR_UNLOCK_ALL_PRODUCT_ID");
	}
}

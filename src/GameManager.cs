using UnityEngine;

/// <summary>
/// Keeps the game state over scene loads, opens the popup of a state, plays the state sounds and
/// handles coins and purchases.
/// </summary>
public class GameManager : SingeltonBase<GameManager>
{
	public enum GameState {MAINMENU, VEHICLESELECTIONMENU, LOADING, INTRO, TUTORIAL, GAMEPLAY, CAMERAROTATION, PAUSEMENU,
		LEVELCOMPLETE, LEVELFAIL, LEVELSKIP, RATEUS, OUTOFCOINS, STORE, CRASHED, TIMEOVER, EPISODEMENU, LEVELSELECTIONMENU,
		EVOLVEMENU, FAMILYMENU};
	public enum SoundState {NONE, BUTTONCLICKSOUND, GAMEPLAYSOUND, LEVELCOMPLETIONSOUND, LEVELFAIL, RIFLESHOT, GUNSHOT,
		BEARATTACK, WOLFATTACK, PLAYERATTACKSOUND, PLAYEREATSOUND, THUNDERSOUND, UNMUTESOUND};

	public bool isStartd;
	GameState currentState = GameState.MAINMENU;
	GameState previousState = GameState.MAINMENU;

	public GameState GetCurrentGameState ()
	{
		return currentState;
	}

	public GameState GetPreviousGameState ()
	{
		return previousState;
	}

	public void ChangeState (SoundState soundState)
	{
		if (soundState == SoundState.UNMUTESOUND)
			SingeltonBase<SoundManager>.Instance.UnMuteMusic ();
		else if (soundState != SoundState.NONE)
			SingeltonBase<SoundManager>.Instance.playSound (soundState);
	}

	/// <summary>
	/// Records the state and opens its popup, when it has one.
	/// </summary>
	public void ChangeState (GameState gameState)
	{
		previousState = currentState;
		currentState = gameState;
		string popup = PopupOf (gameState);
		if (popup != null)
			Instantiate (Resources.Load (popup));
	}

	public void ChangeState (SoundState soundState, GameState gameState)
	{
		ChangeState (soundState);
		ChangeState (gameState);
	}

	static string PopupOf (GameState state)
	{
		switch (state) {
		case GameState.PAUSEMENU: return "uGUIMenus/LevelExit";
		case GameState.LEVELCOMPLETE: return "uGUIMenus/LevelComplete";
		case GameState.LEVELFAIL: return "uGUIMenus/LevelFail";
		case GameState.RATEUS: return "uGUIMenus/RateUs";
		case GameState.OUTOFCOINS: return "uGUIMenus/LevelOutOfCoins";
		case GameState.LEVELSKIP: return "uGUIMenus/LevelSkip";
		case GameState.STORE: return "uGUIMenus/Store";
		default: return null;
		}
	}

	/// <summary>
	/// Progress changed without a Save (the level Next moved to, the outfits) is written when the game quits.
	/// </summary>
	void OnApplicationQuit ()
	{
		UserPrefs.Save ();
	}

	public void AddCoins (int amount)
	{
		UserPrefs.totalCoins += amount;
		UserPrefs.Save ();
	}

	/// <summary>
	/// Buys through the store; only a paid purchase unlocks the product.
	/// </summary>
	public void PurchasePackage (string productId)
	{
		Prime31.IAB.purchaseProduct (productId, OnPurchase);
	}

	void OnPurchase (string productId, bool paid)
	{
		if (paid)
			SingeltonBase<StoreManager>.Instance.UnlockProduct (productId);
	}
}

/*
 * String constants naming Unity tags, so lookups such as GameObject.FindWithTag use one spelling
 * everywhere; a few values are compared with object names instead, as ScoreManager does with rat.
 * Each value has to match a tag defined in the project exactly, including case, for FindWithTag to
 * find it.
 */
using UnityEngine;

public class Tags {

    public const string joystick = "Joystick";
    public const string referrer = "Referrer";
    public const string dogDialoguePanel = "DogDialoguePanel";

    public const string pointsOfInterest = "POI";
    /// <summary>
    /// Unity's built-in MainCamera tag, the one Camera.main searches for.
    /// </summary>
    public const string mainCamera = "MainCamera";
    public const string cameraPositions = "CameraPositions";
    /// <summary>
    /// Also one of Unity's built-in tags, so it exists without being added to the project's tag
    /// list.
    /// </summary>
    public const string player = "Player";
    public const string Animal = "Animal";
    public const string defaultPosition = "DefaultPosition";
    public const string playerDetectionSphere = "PlayerDetectionSphere";
    public const string lbl_HintCount = "lbl_HintCount";
    public const string BuyMoreHint = "BuyMoreHint";

    
    //Enemies
    public const string enemy = "Enemy";
    public const string man = "Man";
    public const string boy = "Boy"; 
    public const string girl = "Girl";
    public const string dolphin = "Dolphin";
    public const string turtle = "Turtle";
    public const string octopus = "Octopus";
    public const string redSeaDragon = "RedSeaDragon";
    public const string humpbackWhale = "Whale";
    public const string SinkingBoy = "SinkingBoy";
    public const string puppy = "Puppy";
    public const string kitten = "Kitten";
    public const string rabbit = "Rabbit";
    public const string chicken = "Chicken";
    /// <summary>
    /// ScoreManager compares this against GameObject.name rather than a tag, so an object that
    /// should score as a rat has to be named Rat.
    /// </summary>
    public const string rat = "Rat";
    public const string AdAvailability = "VideoAd";
    public const string hud = "Hud";
    public const string triggerSensitive = "TriggerSensitive";
    public const string challengeStartCounter = "ChallengeStartCounter";
    public const string questPickPanel = "QuestPickPanel";
    public const string lbl_QuestDescription = "lbl_QuestDescription";
    public const string PlayerSelectionMenu = "PlayerSelectionMenu";
    public const string LevelThankYou = "LevelThankyou";
    public const string LevelOutOfCoin = "LevelOutOfCoins";

    //text tags
    public const string xpWon = "XPWon";
    public const string coinsWon = "CoinsWon";
    public const string hudTime = "lbl_TimeHUD";
    public const string hudCoins = "lbl_CoinsHUD";
    public const string hudGems = "lbl_GemsHUD";
    /// <summary>
    /// ScoreManager writes UserPrefs.totalScore into the Text on the object with this tag after
    /// each award.
    /// </summary>
    public const string hudPoints = "lbl_PointsHUD";
    public const string playerHealthBar = "PlayerHealthBar";
    public const string enemyHealthBar = "EnemyHealthBar";
    public const string coinsWonPanel = "CoinsWonPanel";
    public const string xpWonPanel = "XPWonPanel";
    public const string bgTime = "bg_Time";
    /// <summary>
    /// ScoreManager sets the CanvasGroup alpha on the bg_Event object to 1 and writes "+ N Points"
    /// into the Text on the lbl_EventDescription object.
    /// </summary>
    public const string bg_Event = "bg_Event";
    public const string lbl_EventDescription = "lbl_EventDescription";
    public const string btn_Hint = "btn_Hint";    
    public const string AlignedArrow = "AlignedArrow";
    public const string btn_Up = "btn_Up";
    public const string btn_Down = "btn_Down";

    //Level Stuff
    public const string terrain = "Terrain";
    public const string mermaidHome = "MermaidHome";
    public const string floor = "Floor";
    public const string wall = "Wall";
    public const string painting = "Painting";
    public const string sleepingArea = "SleepingArea";
    public const string eatingArea1 = "EatingArea1";
    public const string eatingArea2 = "EatingArea2";
    public const string merryGoRound = "MerryGoRound";
    public const string swing = "Swing";
    public const string lawnMower = "LawnMower";
    public const string mouseHole = "MouseHole";
    public const string spawnPositions = "SpawnPositions";
    public const string playArea = "PlayArea";
    public const string tvAudio = "TVAudio";
    public const string phone = "Phone";
    public const string alarmClock = "AlarmClock";
    public const string plantInDoor = "PlantIndoor";
    public const string tutorialArea = "TutorialArea";
    public const string challengeAreas = "ChallengeAreas";

    public const string food = "Food";
    public const string ball = "Ball";
    public const string bead = "beads_test";
    public const string football = "Football";
    public const string PickedMeat = "PickedMeat";
    public const string SinkBoatExclamationMark = "SinkBoatExclamationMark";
    
    /// <summary>
    /// ScoreManager expects a ScoreEventManager component on the object carrying this tag.
    /// </summary>
    public const string manager = "Manager";
    public const string TweetField = "TweetField";
    public const string TweetPopUp = "TweetPopup";

    public const string buyMoreSpell = "BuyMoreSpell";
    public const string FeedPlayer = "FeedPlayer";

    public const string lbl_CoinsPriceSS = "lbl_CoinsPriceSS";
    public const string lbl_GemssPriceSS = "lbl_GemsPriceSS";
    public const string lbl_CoinsSelectionMenu = "lbl_CoinsSelectionMenu";
    public const string lbl_GemsSelectionMenu = "lbl_GemsSelectionMenu";


}

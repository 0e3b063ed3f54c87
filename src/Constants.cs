/*
 * Central store of game-wide settings, all read through the class name: level indices, store
 * product ids with their coin and gem payouts, achievement and ad ids, social and rating links,
 * combat, range and collectible tuning, item and sound ids, per-level challenge text, shop price
 * tables and notification settings. Most members are const and are compiled into the code that
 * reads them. The rest are static fields, and several of those (currentLevelType, AdsCounter, the
 * price and stat arrays) are plain mutable state shared by every scene for the life of the
 * process. Some arrays have matching lengths and line up entry by entry.
 */
using UnityEngine;

/// <summary>
/// Neither static nor a MonoBehaviour; no instance is ever needed, because every member is const or
/// static.
/// </summary>
public class Constants {

    //Enums
    public enum LevelType {SHOUTING_MAN_KILLING, GRAB_TO_HOME};
    /// <summary>
    /// Until assigned it holds SHOUTING_MAN_KILLING, the enum's first member with value 0; being
    /// static it survives scene loads, so the last value assigned carries over until changed again.
    /// </summary>
    public static LevelType currentLevelType;

    //Networking Keys
    public const string INAPP_KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
    /// <summary>
    /// An ISO 4217 currency code, here US dollars.
    /// </summary>
    public const string INAPP_CURRENCY = "USD";

    public const string CURRENCY_TYPE = "COINSGEMS";
    public const string CURRENCY_TYPE_COIN = "COINS";
    public const string CURRENCY_TYPE_GEMS = "GEMS";


    //UnityAds
    public const string UNITYADS_ZONE_ID = "rewardedVideoZone";

    public const string CROSSPROMOTION_ID_ANDROID = "YOUR_CROSSPROMOTION_ANDROID_ID";
    public const string CROSSPROMOTION_ID_IOS     = "YOUR_CROSSPROMOTION_IOS_ID";

    //IAP android packages
    public const string PACKAGE_1 = "android.test.purchased";

    /// <summary>
    /// Each product id has to match the id registered in the store exactly; its payout is the
    /// same-numbered PACKAGE_n_COINS_AMOUNT and PACKAGE_n_GEMS_AMOUNT pair below.
    /// </summary>
    public const string PACKAGE_2 = "com.brilaro.mermaid.coins2500gems8";
    public const string PACKAGE_3 = "com.brilaro.mermaid.coins6500";
    public const string PACKAGE_4 = "com.brilaro.mermaid.gems35";
    public const string PACKAGE_5 = "com.brilaro.mermaid.coins7500gems45";

    public const string PACKAGE_VGP               = "com.brilaro.mermaid.vgpseatreasure";

    public const string PACKAGE_UNLOCK_ALL_PLAYERS= "com.brilaro.mountain.lion.rampage.unlockall";

    //Scenes
    public const int LEVEL_ONE = 0;
    public const int LEVEL_TWO = 1;
    public const int LEVEL_THREE = 2;
    public const int LEVEL_FOUR = 3;
    public const int LEVEL_FIVE = 4;
    public const int LEVEL_SIX = 5;
    public const int LEVEL_SEVEN = 6;
    public const int LEVEL_EIGHT = 7;
    public const int LEVEL_NINE = 8;
    public const int LEVEL_TEN = 9;
    public const int LEVEL_ELEVEN = 10;
    public const int LEVEL_TWELVE = 11;
    public const int LEVEL_THIRTEEN = 12;
    public const int LEVEL_FOURTEEN = 13;
    public const int LEVEL_FIFTEEN = 14;
    public const int LEVEL_SIXTEEN = 15;
    public const int LEVEL_SEVENTEEN = 16;
    public const int LEVEL_EIGHTEEN = 17;

    //Rewards for purchases
    public const int REWARDED_VIDEO_COINS_AMOUNT = 200;
    /// <summary>
    /// Coin and gem payouts pair up by package number: PACKAGE_2 yields 2500 coins plus 8 gems,
    /// PACKAGE_4 is gems only (0 coins, 35 gems), and PACKAGE_1 and PACKAGE_3 are coins only.
    /// </summary>
    public const int PACKAGE_1_COINS_AMOUNT = 2000;
    public const int PACKAGE_2_COINS_AMOUNT = 2500;
    public const int PACKAGE_3_COINS_AMOUNT = 6000;
    public const int PACKAGE_4_COINS_AMOUNT = 0;
    public const int PACKAGE_5_COINS_AMOUNT = 7500;
    /// <summary>
    /// The VGP package pays the same 7500 coins and 45 gems as PACKAGE_5.
    /// </summary>
    public const int PACKAGE_VGP_COINS_AMOUNT = 7500;
    public const int PACKAGE_1_GEMS_AMOUNT = 0;
    public const int PACKAGE_2_GEMS_AMOUNT = 8;
    public const int PACKAGE_3_GEMS_AMOUNT = 0;
    public const int PACKAGE_4_GEMS_AMOUNT = 35;
    public const int PACKAGE_5_GEMS_AMOUNT = 45;
    public const int PACKAGE_VGP_GEMS_AMOUNT = 45;
    public const int TWITTER_SHARE_REWARD = 1;

    //Achievements
    public const string ACIDFBFAN = "YOUR_ACHIEVEMENT_ID_FBFAN";
    public const string ACIDSUPPORTER = "YOUR_ACHIEVEMENT_ID_SUPPORTER";
    public const string ACIDTWITTERANNOUNCER = "YOUR_ACHIEVEMENT_ID_TWITTERANNOUNCER";
    public const string ACIDRIDER = "YOUR_ACHIEVEMENT_ID_RIDER";
    public const string ACIDDRIVER = "YOUR_ACHIEVEMENT_ID_DRIVER";
    public const string ACIDPARKER = "YOUR_ACHIEVEMENT_ID_PARKER";
    public const string ACIDBUSMAN = "YOUR_ACHIEVEMENT_ID_BUSMAN";
    public const string ACIDHONKER = "YOUR_ACHIEVEMENT_ID_HONKER";
    public const string ACIDLASHER = "YOUR_ACHIEVEMENT_ID_LASHER";
    public const string ACIDCHAUFFEUR = "YOUR_ACHIEVEMENT_ID_CHAUFFEUR";
    public const string ACIDCABBY = "YOUR_ACHIEVEMENT_ID_CABBY";
    public const string ACIDTHIRLLLOVER = "YOUR_ACHIEVEMENT_ID_THRILLLOVER";
    public const string ACIDMASTERBLASTER = "";
    public const string ACIDTURNKEY = "";
    public const string ACIDEXPLORER = "YOUR_ACHIEVEMENT_ID_EXPLORER";
    public const string ACIDSHOPPINGKING = "";
    public const string ACIDALLOUT = "";
    public const string ACIDMANOFMEANS = "YOUR_ACHIEVEMENT_ID_MANOFMEANS";
    public const string LIDTHEBENEFACTOR = "YOUR_ACHIEVEMENT_ID_BENEFACTOR";
    public const string LIDMASTERBLASTER = "YOUR_ACHIEVEMENT_ID_MASTERBLASTER";
    public const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";

    //Ads
    public const string INTERSTITIAL_ID_IOS = "YOUR_INTERSTITIAL_ID_IOS";
    public const string INTERSTITIAL_ID_ANDROID = "YOUR_INTERSTITIAL_ID_ANDROID";
    public const string VIDEO_ID_ANDROID = "YOUR_VIDEO_ID_ANDROID";
    public const string VIDEO_ID_IOS = "YOUR_VIDEO_ID_IOS";
    public const string BANNER_ID_IOS = "";
    public const string BANNER_ID_ANDROID = "";

    //Social
    public const string twitter_consumer_key = "YOUR_TWITTER_CONSUMER_KEY";
    public const string twitter_secret_key = "YOUR_TWITTER_SECRET_KEY";
    public const string GAME_BUNDLE_ID = "com.brilaro.wolf.pack.attack2016";
    public const string FACEBOOK_LINK = "http://www.facebook.com/100000000000001";
    public const string TWITTER_LINK = "http://www.twitter.com/Brilaro";
    public const string AMAZON_RATEUS_LINK = "amzn://apps/android?p=com.brilaro.wolf.pack.attack2016";
    public const string iOS7AppStoreURLFormat = "itms-apps://itunes.apple.com/app/id000000000?at=YOUR_AFFILIATE_TOKEN";
    public const string iOSAppStoreURLFormat = "itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=000000000";
    public const string ANDROID_RATEUS_LINK = "market://details?id=com.brilaro.wolf.pack.attack2016";
    /// <summary>
    /// Skipping a level costs 50 coins, exactly what LEVEL_COMPLETE_REWARD pays, so one completion
    /// covers one skip.
    /// </summary>
    public const int COINS_TO_SKIP_LEVEL = 50;
    public const int LEVEL_COMPLETE_REWARD = 50;
    /// <summary>
    /// All three episode constants name the same scene, so whichever of them is used opens that one
    /// scene; only SCENE_MENU names a different one.
    /// </summary>
    public const string SCENE_EPISODE1 = "WolfGame_Play";
    public const string SCENE_EPISODE2 = "WolfGame_Play";
    public const string SCENE_EPISODE3 = "WolfGame_Play";
    public const string SCENE_MENU = "MenuScene";
    /// <summary>
    /// Matches the 18 level indices above, LEVEL_ONE through LEVEL_EIGHTEEN.
    /// </summary>
    public const int levelsPerEpisode = 18;
    public const string tweetText = "Play as a fearsome wolf and explore rivers and caves across this jungle as well as a crowded city ! @brilaro http://link.example/game";

    //Achievement rewards
    public const int ACIDFBFANCOMPLETEDREWARD = 10;
    public const int ACIDSUPPORTERCOMPLETEDREWARD = 10;
    public const int ACIDTWITTERANNOUNCERCOMPLETEDREWARD = 10;
    public const int ACIDRIDERCOMPLETEDREWARD = 5;
    public const int ACIDDRIVERCOMPLETEDREWARD = 10;
    public const int ACIDPARKERCOMPLETEDREWARD = 20;
    public const int ACIDBUSMANCOMPLETEDREWARD = 40;
    public const int ACIDHONKERCOMPLETEDREWARD = 5;
    public const int ACIDLASHERCOMPLETEDREWARD = 10;
    public const int ACIDCHAUFFEURCOMPLETEDREWARD = 15;
    public const int ACIDCABBYCOMPLETEDREWARD = 20;
    public const int ACIDTHIRLLLOVERCOMPLETEDREWARD = 0;
    public const int ACIDMASTERBLASTERCOMPLETEDREWARD = 50;
    public const int ACIDTURNKEYCOMPLETEDREWARD = 75;
    public const int ACIDEXPLORERCOMPLETEDREWARD = 0;
    public const int ACIDSHOPPINGKINGCOMPLETEDREWARD = 50;
    public const int ACIDALLOUTCOMPLETEDREWARD = 75;
    public const int ACIDMANOFMEANSCOMPLETEDREWARD = 0;

    public const string PUBLISHER_ID = "YOUR_PUBLISHER_ID";
    public const string ANDROID_APP_TOKEN_PLAY_HAVEN = "YOUR_PLAYHAVEN_ANDROID_TOKEN";
    public const string ANDROID_APP_SECRET_PLAY_HAVEN = "YOUR_PLAYHAVEN_ANDROID_SECRET";
    public const string IOS_APP_TOKEN_PLAY_HAVEN = "YOUR_PLAYHAVEN_IOS_TOKEN";
    public const string IOS_APP_SECRET_PLAY_HAVEN = "YOUR_PLAYHAVEN_IOS_SECRET";

    //Player
    public const string EMPTY_BODY = "EmptyBody";
    public const string SPELL_CAST_BODY = "SpellCastBody";
    public const string CAMERA_COLLIDER = "CameraCollider";
    /// <summary>
    /// Against this 20-point pool, melee (1), fireball (2) and thunder (4) damage take 20, 10 and 5
    /// hits respectively to empty it.
    /// </summary>
    public const int PLAYER_TOTAL_HEALTH = 20;
    /// <summary>
    /// Fire and thunder spells are identified as 0 and 1; the damage, cost and purchase constants
    /// below are separate named values per spell rather than tables keyed by these ids.
    /// </summary>
    public const int FIRE_SPELL_ID = 0;
    public const int THUNDER_SPELL_ID = 1;
    public const int MELEE_ATTACK_DAMAGE = 1;
    public const int FIREBALL_SPELL_DAMAGE = 2;
    public const int THUNDER_SPELL_DAMAGE = 4;
    /// <summary>
    /// Both spells carry the same prices, 1 gem and 250 coins, but a purchase grants 3 fire spells
    /// against 2 thunder spells.
    /// </summary>
    public const int FIRE_SPELL_GEM_COST = 1;
    public const int THUNDER_SPELL_GEM_COST = 1;
    public const int FIRE_SPELL_COINS_COST = 250;
    public const int THUNDER_SPELL_COINS_COST = 250;
    public const int FIRE_SPELL_AMOUNT_ON_PURCHASE = 3;
    public const int THUNDER_SPELL_AMOUNT_ON_PURCHASE = 2;
    public const string BLOODY_SCREEN = "BloodyScreen";

    //Camera
    public const string CAM_POS_1 = "CameraPosition1";
    public const string CAM_POS_2 = "CameraPosition2";
    public const string CAM_POS_3 = "CameraPosition3";
    public const string CAM_POS_4 = "CameraPosition4";
    public const string CAM_POS_5 = "CameraPosition5";

    //Ranges
    public const int VISIBLE_RANGE = 60;
    public const int DETECTION_RANGE = 30;
    public const int ATTACK_RANGE = 4;

    //Spawning
    public const string DEFAULT_SPAWN_POS = "DefaultPosition";
    public const string QUEST_DOLPHIN_TARGET = "QuestDolphinTarget";
    public const string SPAWN_POS_1 = "SpawnPosition1";
    public const string SPAWN_POS_2 = "SpawnPosition2";

    //Playground
    public const string BIG_SWING = "Main Stand";
    public const string BIG_SWING_SEAT = "HangingStand";
    public const string SMALL_SWING = "2 Swings";
    public const string SMALL_SWING_SEAT_1 = "FSwingBlade1";
    public const string SMALL_SWING_SEAT_2 = "FSwingBlade2";
    public const string SEE_SAW_RED_BLADE = "SwingBlade3";
    public const string SEE_SAW_YELLOW_BLADE = "SwingBlade2";
    public const string SEE_SAW_GREEN_BLADE = "SwingBlade1";

    //Collectables
    public const int COIN_BROZE_CURRENCY = 10;
    public const int COIN_GOLD_CURRENCY = 15;
    public const int COIN_PLATINUM_CURRENCY = 30;
    public const int GEM_CURRENCY = 1;
    public const int TOTAL_BRONZE_COINS = 6;
    public const int TOTAL_GOLD_COINS = 4;
    public const int TOTAL_PLATINUM_COINS = 3;
    public const int TOTAL_GEMS = 3;
    public const string COIN_MESH = "pCylinder1";
    public const string COIN_SPARKLE_MESH = "pPlane1";
    /// <summary>
    /// A hint purchase grants 3 hints at a listed price of 2.
    /// </summary>
    public const int HINT_ON_PURCHASE = 3;
    public const int HINT_PRICE = 2;

    //Sounds
    public const int SOUND_MEOW = 0;
    public const int SOUND_EAT = 1;
    public const int SOUND_MAN = 0;
    public const int SOUND_BOY = 1;
    public const int SOUND_GIRL = 2;
    public const int SOUND_COIN_1 = 0;
    public const int SOUND_COIN_2 = 1;
    public const int SOUND_COIN_3 = 2;
    public const int SOUND_GEM = 3;
    public const int SOUND_VASE = 0;
    public const int SOUND_GLASS = 1;
    public const int SOUND_BALL = 0;
    public const int SOUND_BOX = 1;
    public const int SOUND_BOOK = 2;
    public const int SOUND_BLOCK = 3;
    public const int SOUND_PLATE = 4;
    public const int SOUND_CHALLENGE_AREA = 0;

    //Challenge requirements
    public const int FALLEN_BOOKS_REQUIRED = 6;
    public const int BALLS_HIT_REQUIRED = 2;
    public const int BROKEN_VASE_REQUIRED = 4;
    public const int DISTURBANCE_REQUIRED = 2;
    public const int SPEAKER_JUMPS_REQUIRED = 3;
    public const int PLANTS_FIND_REQUIRED = 16;
    public const int STEATH_TIME = 10;
    public const string TEEN_BOY_CHALLENGE_GIVER = "";
    public const string DOLPHIN_CHALLENGE_GIVER = "";
    public const string OCTOPUS_CHALLENGE_GIVER = "";
    public const string TURTLE_CHALLENGE_GIVER = "";
    public const string RED_DRAGON_CHALLENGE_GIVER = "";

    //Item ids
    public const int NECKLACE_ID = 25;
    public const int CROWN_ID = 225;
    public const int JEWELBOX_ID = 425;
    public const int PURPLENECLACE_ID = 30;
    public const int SUNBATH_ID = 625;
    public const int BEACH_ID = 725;
    public const int SEAHORSE_ID = 925;
    public const int SILVERCROWN_ID = 230;
    public const int GOLDCROWN_ID = 235;
    public const int SEASHELL_ID = 525;
    public const int REDJEWELS_ID = 430;
    public const int REDNECLACE_ID = 435;
    public const int BLUECROWN_ID = 235;
    public const int LOSTKINGDOM_ID = 100;
    public const int RUIN_ID = 150;
    public const int MIRROR_ID = 200;
    public const int BEADCROWN_ID = 300;
    public const int FRUIT_ID = 1500;
    public const int ROASTEDCRAB_ID = 1510;
    public const int OCTOPUSFOOD_ID = 1520;
    public const int PROTEIN_ID = 1300;
    public const int GOLD_BISCUIT_ID = 1310;
    public const int TURTLE_MEDICINE_ID = 1320;
    public const int MAGICBOOK_ID = 1400;
    public const int SCRIPTURES_ID = 1410;
    public const int TROPHIES_ID = 2000;
    public const int BOTTLES_FOR_MERMAID_ID = 2010;
    public const int GOLDCOIN_ID = 2020;
    public const int SEA_SHELL_NECKLACE_ID = 35;
    public const int GOLD_NECKLACE_ID = 40;
    public const int TREATURE_ID = 210;
    public const int BEADS = 1000;
    public const int SEAHORSE_CAVE_SAVE_ID = 5000;
    public const int SAVE_SINKING_BOY = 500;
    public const int SNACKS_ID = 650;
    public const int DIAMOND_ID = 1200;
    public const int RUBY_ID = 1400;
    public const int GOLDENFISH_ID = 1600;
    public const int CLOCK_ID = 1700;
    public const int FOOD_ID = 9;
    public const int DOLPHIN_FOOD_ID = 600;
    public const int HERB_JUICE_ID = 414;
    public const int GOLDEN_KEY_ID = 121;
    public const int DOLPHIN_RACE_ID = 122;
    public const int ESCORT_DOLPHIN_ID = 123;

    //Tutorials
    public const int NAVIGATION_TUTORIAL_ID = 0;
    public const int UP_NAVIGATION_TUTORIAL_ID = 1;
    public const int DOWN_NAVIGATION_TUTORIAL_ID = 2;
    public const int ATTACK_TUTORIAL_ID = 3;
    public const int COLLECT_ITEM_TUTORIAL_ID = 4;

    //Events
    public const int CHALLENGES_PER_AREA = 12;
    public const int EVENT_DROPPED_BOOKS_REQUIRED = 7;
    public const int EVENT_BROKEN_GLASS_REQUIRED = 6;
    public const int EVENT_BALL_HITS_REQUIRED = 4;
    public const int EVENT_DROPPED_PLATES_REQUIRED = 4;
    public const int EVENT_BROKEN_VASE_REQUIRED = 5;
    public const int EVENT_MGR_SPUN_REQUIRED = 4;
    public const int EVENT_TIMES_CHICKEN_SCARE_REQUIRED = 3;
    public const int EVENT_TIMES_STEAK_SMELL_REQUIRED = 4;
    public const string PURCHASE_EFFECT = "PurchaseEffect";
    public const string Greencrown = "Greencrown";

    /// <summary>
    /// Mutable counter starting at 0; it lives only in memory, and nothing in this class stores it
    /// across app restarts.
    /// </summary>
    public static int AdsCounter;

    /// <summary>
    /// A two-dimensional array with a single row of 18 values, one per level index, read as [0,
    /// level]; totalFoodPerLevel[0, LEVEL_TEN] is 5. Being static but not readonly, the whole array
    /// can be replaced at runtime.
    /// </summary>
    public static int[,] totalFoodPerLevel = new int[,]{{1,1,1,2,1,2,3,3,3,5,4,6,7,7,8,10,6,12}};
    /// <summary>
    /// One entry per level index, each an array of text pages; every entry has one page except
    /// index 3 (LEVEL_FOUR), which has two. readonly fixes only the outer reference, so individual
    /// strings can still be reassigned.
    /// </summary>
    public static readonly string[][] CHALLENGE_DESCRIPTION = new string[][]
    {
        new string[] {" Hunt an ANIMAL to satisfy your hunger !"},
        new string[] {" Kill this RABBIT to satisfy your hunger !  "},
        new string[] {" Kill and eat 1 HUMAN !"},
        new string[] { " One of your Kids has grown up !\n\nTeach him how to hunt" , "     Kill 2 HUMANS \nin the city and train him !"},
        new string[] {" Help your kid in killing his first BEAR !"},
        new string[] {" Kill 2 HUNTERS \n\nand protect your family from them !"},
        new string[] {" Kill and eat 3 ANIMALS\n\nin the Jungle !  "},
        new string[] {" Kill and eat 3 HUMANS !"},
        new string[] {" HUNTERS have captured one of your friends \n\n rescue him !"},
        new string[] {" Now you have 2 kids! \n\nKill and eat 5 WOLVES to claim your territory !"},
        new string[] {" Hunters are here to hunt wolves \n\n Go and kill 4 HUNTERS ! "},
        new string[] {" Satisfy you Hunger !\n\n Kill 6 ANIMALS in the jungle !"},
        new string[] {" Your Kids are hungry ! \n\nKill 5 CIVILLIANS and 2 HUNTERS !"},
        new string[] {" Wolves have invaded in your territory\n\nGo kill and eat 7 WOLVES !"},
        new string[] {" Both of your Kids have been caught by Hunters \n\nGo Rescue them by killing HUNTERS !"},
        new string[] {" Go and Kill 10 ANIMALS ! "},
        new string[] {" Go and Kill 3 BEARS and 3 HUNTERS !"},
        new string[] {" Go and Kill 7 ANIMALS and 5 HUNTERS !"}
    };
	
	
    /// <summary>
    /// Static fields rather than const, so other code can change these values at runtime and every
    /// reader sees the change.
    /// </summary>
    public static int CHALLENGE_REWARD = 50;
	public static int CHALLENGE_GEMS_REWARD = 4;
	

    public static int CHALLENGE_TIME = 60;//s

    /// <summary>
    /// These arrays are allocated with zero length, so indexing any of them throws
    /// IndexOutOfRangeException; Length has to be checked before reading.
    /// </summary>
    public static readonly string[] TUTORIAL_DESCRIPTION = new string[0];
    public static readonly int[][] CHALLENGE_TIMER = new int[0][];

    //To score
    public static readonly int[][] CHALLENGE_SCORES = new int[0][];
    public static readonly int[][] CHALLENGE_COINS = new int[0][];
    public static readonly int[][] CHALLENGE_GEMS = new int[0][];

    //Intstall Camera Position on each level
    public static readonly int[] LevelCamera = new int[] 
    {//if we edit the order of scenes, we need to change this too respectively
        2, 
    };


    /********PLACE HOLDER FOR TIPS SHOWN IN GAME CONTINUE PANEL *********/
    //Write the tips here
    public static readonly string[] TIPS = new string[] 
    { 
        "Directional arrow will always guide towards destination.",
        "Try different  outfits in selection menu.",
    };


    /* Player Prices */

    public static readonly int[] PLAYER_PRICES = new int[] {0, 400, 700, 4000, 2000, 2000, 2000};

    public static readonly string[] PLAYER_NAME = new string[] {"Name_1", "Name_2", "Name_3"};

    public static readonly string[] PLAYER_DESCRIPTION = new string[] 
    { 
        "A skilled predator and survivor.",
        "The most powerful wolf ever existed on earth.",
        "Half animal half machine. Does not need to eat anything to survive.",
    };

    /// <summary>
    /// Stat tables with nine entries each, the same length as catNames below; index 8 holds the
    /// highest values in all three (attack 8, speed 8, jump 7). They are static but not readonly,
    /// so both the arrays and their elements are writable.
    /// </summary>
    public static float[] attack = new float[] { 2.0f, 3.0f,3.0f,4.0f,4.0f,4.0f,5.0f,7.0f,8.0f };
    public static float[] speed = new float[] { 2.0f, 2.0f,3.0f,4.0f,4.0f,5.0f,5.0f,6.0f,8.0f};
    public static float[] jump = new float[] { 3.0f, 3.0f,4.0f,3.0f,4.0f,4.0f,5.0f,5.0f,7.0f};


    /* Cat Bodies Prices */

    public static readonly string[] catNames = new string[] 
    { 
    "Name_1", "Name_2", "Name_3",
    "peaches","poppy","mittens",
    "misty","smokey","daisy"
    };

    /// <summary>
    /// Coin and gem prices have the same nine entries as catNames: entry 3 (peaches) costs 850
    /// coins and 2 gems, entry 8 (daisy) 0 coins and 11 gems, and entry 0 is free in both
    /// currencies.
    /// </summary>
    public static int[] catPriceCoins = new int[] { 0, 700, 850,  850,  1320, 1450,  920, 1700, 0 };
    public static int[] catPriceGems = new int[]  { 0, 5,  5,   2,  0,    0,  5,    0,  11};

    /* Hats Prices */
    public static int[] hatPriceCoins = new int[] { 110,  150,  180,  210,  250,  0    };
    public static int[] hatPriceGems = new int[] { 0,    1,    2,    2,    2,    3    };

    //hat names: ground vase, hat in bag, chef hat, flower head, golden crown, green hat.


    /* Glasses Prices */

    public static int[] glassesPriceCoins = new int[] { 190,  210,  230,  290,  300  };

    public static int[] glassesPriceGems = new int[] { 0,    1,    2,    2,    2   };


    /* Shoes Prices */

    public static int[] shoesPriceCoins = new int[] { 450,  450,  450,  450,  450  };

    public static int[] shoesPriceGems = new int[] { 3,    3,    3,    3,    3 };


    //notification time
    public static long repeatingNotiTime = 24; //hours
    /// <summary>
    /// 96 hours equals four of the 24-hour repeat intervals.
    /// </summary>
    public static long repeatingNotiTimeOut = 96; //hours
    public static long onceNotiTime = 3; //hours

    /// <summary>
    /// Distinct ids, 0 and 1, keep the one-time and repeating notifications apart.
    /// </summary>
    public static int oneTimeNotiId = 0;
    public static int repeatNotiId = 1;

    /// <summary>
    /// Notification title and bodies are static strings rather than const, so they can be replaced
    /// at runtime.
    /// </summary>
    public static string notiHeading = "Mountain Lion Rampage 3D";
    public static string onceNotiDescription = "Lion is ready for action";
    public static string repeatNotiDescription = "Come back. Lion is hungry!";
}

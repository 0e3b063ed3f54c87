/*
 * Static fields hold the saved progress that the rest of the game reads and changes directly. The
 * static constructor runs Load, which resets every field through SetDefaults and then overwrites
 * each one from its PlayerPrefs key. Ints and bools map to PlayerPrefs ints, arrays to
 * comma-joined strings, the cat list to XML through CatSerializer, and the decoration props to a
 * hand-built XML element. Field changes persist only when some caller runs Save.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;

/// <summary>
/// The player's saved progress. Load runs once before first use and fills every value with the new
/// player's default where PlayerPrefs has none or an unreadable one; Save writes them all back.
/// </summary>
public static class UserPrefs
{
	/// <summary>
	/// Each int is saved under a key equal to its field name, and Load falls back to the
	/// SetDefaults value for any key PlayerPrefs lacks.
	/// </summary>
	public static int playerID, Partner1ID, Partner2ID, totalCoins, totalGems, totalScore, currentLevel, currentEpisode,
		fireSpellCounter, thunderSpellCounter, currentCameraControl, currentPlayer;
	/// <summary>
	/// SetDefaults fixes each array's length, and Load only accepts a saved array of that same
	/// length.
	/// </summary>
	public static bool[] playerUnlockArray, partner1UnlockArray, partner2UnlockArray, episodeUnlockArray;
	/// <summary>
	/// Per episode, the number of levels unlocked.
	/// </summary>
	public static int[] unlockLevelsArrays;
	public static bool isSound, isRatesUS, isAmazonBuild, canRecord, gemAwardedOnTwitterShare;
	public static List<Cat> catData;
	/// <summary>
	/// Prop name to collected, for the props DecorationController names.
	/// </summary>
	public static Hashtable decorationPropsUnlockArray;

	/// <summary>
	/// The decoration prop names that SetDefaults seeds as not collected.
	/// </summary>
	static readonly string[] props = {"Mirror", "piano", "linen_cabinet", "linen_cabinet1", "Settee", "MermaidBed"};

	/// <summary>
	/// Because Load runs here, the first read of any field already sees the saved values.
	/// </summary>
	static UserPrefs ()
	{
		Load ();
	}

	/// <summary>
	/// This also supplies Load's fallback values, so each field must be set here before Load reads
	/// it.
	/// </summary>
	static void SetDefaults ()
	{
		playerID = Partner1ID = Partner2ID = totalCoins = totalGems = totalScore = currentLevel = 0;
		fireSpellCounter = thunderSpellCounter = currentCameraControl = 0;
		// currentEpisode starts at 1: MenuManager indexes totalFoodPerLevel with currentEpisode -
		// 1 and picks the episode scene from it.
		currentEpisode = currentPlayer = 1;
		// Skin 0 of each unit is free; skins 1 and 2 are bought.
		playerUnlockArray = new bool[] {true, false, false};
		partner1UnlockArray = new bool[] {true, false, false};
		partner2UnlockArray = new bool[] {true, false, false};
		episodeUnlockArray = new bool[] {true};
		unlockLevelsArrays = new int[] {1};
		isSound = true;
		isRatesUS = isAmazonBuild = canRecord = gemAwardedOnTwitterShare = false;
		catData = new List<Cat> ();
		// One Cat per name in Constants.catNames, with only cat 0 unlocked; Load checks a saved
		// list against this count.
		for (int i = 0; i < Constants.catNames.Length; i++)
			catData.Add (new Cat { catNo = i, catUnlocked = i == 0 });
		decorationPropsUnlockArray = new Hashtable ();
		foreach (string prop in props)
			decorationPropsUnlockArray[prop] = false;
	}

	/// <summary>
	/// Writes every field, then flushes with PlayerPrefs.Save.
	/// </summary>
	public static void Save ()
	{
		PlayerPrefs.SetInt ("playerID", playerID);
		PlayerPrefs.SetInt ("Partner1ID", Partner1ID);
		PlayerPrefs.SetInt ("Partner2ID", Partner2ID);
		PlayerPrefs.SetInt ("totalCoins", totalCoins);
		PlayerPrefs.SetInt ("totalGems", totalGems);
		PlayerPrefs.SetInt ("totalScore", totalScore);
		PlayerPrefs.SetInt ("currentLevel", currentLevel);
		PlayerPrefs.SetInt ("currentEpisode", currentEpisode);
		PlayerPrefs.SetInt ("fireSpellCounter", fireSpellCounter);
		PlayerPrefs.SetInt ("thunderSpellCounter", thunderSpellCounter);
		PlayerPrefs.SetInt ("currentCameraControl", currentCameraControl);
		PlayerPrefs.SetInt ("currentPlayer", currentPlayer);
		// The arrays are joined with commas to match the Split in GetArray.
		PlayerPrefs.SetString ("playerUnlockArray", string.Join (",", playerUnlockArray));
		PlayerPrefs.SetString ("partner1UnlockArray", string.Join (",", partner1UnlockArray));
		PlayerPrefs.SetString ("partner2UnlockArray", string.Join (",", partner2UnlockArray));
		PlayerPrefs.SetString ("episodeUnlockArray", string.Join (",", episodeUnlockArray));
		PlayerPrefs.SetString ("unlockLevelsArrays", string.Join (",", unlockLevelsArrays));
		// Bools are stored as 1 or 0, and Load treats any nonzero int as true.
		PlayerPrefs.SetInt ("isSound", isSound ? 1 : 0);
		PlayerPrefs.SetInt ("isRatesUS", isRatesUS ? 1 : 0);
		PlayerPrefs.SetInt ("isAmazonBuild", isAmazonBuild ? 1 : 0);
		PlayerPrefs.SetInt ("canRecord", canRecord ? 1 : 0);
		PlayerPrefs.SetInt ("gemAwardedOnTwitterShare", gemAwardedOnTwitterShare ? 1 : 0);

		// The cat list is stored as one XML string built by XmlSerializer over CatSerializer.
		StringWriter cats = new StringWriter ();
		new XmlSerializer (typeof(CatSerializer)).Serialize (cats, new CatSerializer (catData));
		PlayerPrefs.SetString ("catData", cats.ToString ());

		// Hashtable is not XML-serializable, so the props go in as key/value entries.
		DecorationPropsSerializer propsSerializer = new DecorationPropsSerializer (decorationPropsUnlockArray);
		// The root carries the serializer's appPauseTime, and each prop becomes a Prop element
		// with key and value attributes.
		XElement propsXml = new XElement ("DecorationProps", new XAttribute ("appPauseTime", propsSerializer.appPauseTime));
		foreach (DictionaryEntry entry in propsSerializer.propsData)
			propsXml.Add (new XElement ("Prop", new XAttribute ("key", entry.Key), new XAttribute ("value", entry.Value)));
		PlayerPrefs.SetString ("decorationProps", propsXml.ToString ());
		PlayerPrefs.Save ();
	}

	public static void Load ()
	{
		// This must run first, because every Get call below passes the current field as its
		// fallback, so a missing key keeps the default.
		SetDefaults ();
		playerID = GetInt ("playerID", playerID);
		Partner1ID = GetInt ("Partner1ID", Partner1ID);
		Partner2ID = GetInt ("Partner2ID", Partner2ID);
		totalCoins = GetInt ("totalCoins", totalCoins);
		totalGems = GetInt ("totalGems", totalGems);
		totalScore = GetInt ("totalScore", totalScore);
		currentLevel = GetInt ("currentLevel", currentLevel);
		currentEpisode = GetInt ("currentEpisode", currentEpisode);
		fireSpellCounter = GetInt ("fireSpellCounter", fireSpellCounter);
		thunderSpellCounter = GetInt ("thunderSpellCounter", thunderSpellCounter);
		currentCameraControl = GetInt ("currentCameraControl", currentCameraControl);
		currentPlayer = GetInt ("currentPlayer", currentPlayer);
		playerUnlockArray = GetArray ("playerUnlockArray", playerUnlockArray);
		partner1UnlockArray = GetArray ("partner1UnlockArray", partner1UnlockArray);
		partner2UnlockArray = GetArray ("partner2UnlockArray", partner2UnlockArray);
		episodeUnlockArray = GetArray ("episodeUnlockArray", episodeUnlockArray);
		unlockLevelsArrays = GetArray ("unlockLevelsArrays", unlockLevelsArrays);
		// Example: with no "isSound" key the fallback is 1 (the default true), so isSound stays
		// true.
		isSound = GetInt ("isSound", isSound ? 1 : 0) != 0;
		isRatesUS = GetInt ("isRatesUS", isRatesUS ? 1 : 0) != 0;
		isAmazonBuild = GetInt ("isAmazonBuild", isAmazonBuild ? 1 : 0) != 0;
		canRecord = GetInt ("canRecord", canRecord ? 1 : 0) != 0;
		gemAwardedOnTwitterShare = GetInt ("gemAwardedOnTwitterShare", gemAwardedOnTwitterShare ? 1 : 0) != 0;

		// A missing or malformed catData string throws inside Deserialize and is swallowed, which
		// leaves the default list.
		try {
			List<Cat> cats = ((CatSerializer)new XmlSerializer (typeof(CatSerializer))
				.Deserialize (new StringReader (PlayerPrefs.GetString ("catData", "")))).catData;
			// A saved list whose count differs from Constants.catNames.Length is ignored, so
			// adding or removing a cat name resets all cat data to the defaults.
			if (cats != null && cats.Count == catData.Count)
				catData = cats;
		} catch (System.Exception) {
		}
		try {
			// Every saved Prop is copied in, including keys not in props; a bad entry stops the
			// loop, but entries read before it are kept.
			foreach (XElement prop in XElement.Parse (PlayerPrefs.GetString ("decorationProps", "")).Elements ("Prop"))
				decorationPropsUnlockArray[(string)prop.Attribute ("key")] = (bool)prop.Attribute ("value");
		} catch (System.Exception) {
		}
	}

	static int GetInt (string key, int defaultValue)
	{
		return PlayerPrefs.GetInt (key, defaultValue);
	}

	/// <summary>
	/// The saved comma-separated array, or defaultValue when it is missing, unreadable or of
	/// another length.
	/// </summary>
	static T[] GetArray<T> (string key, T[] defaultValue)
	{
		try {
			string[] items = PlayerPrefs.GetString (key, "").Split (',');
			// Example: a saved "True,False,False" for playerUnlockArray splits into three items,
			// matching the default's three, and is parsed; a saved array of two items returns the
			// default.
			if (items.Length != defaultValue.Length)
				return defaultValue;
			// Each item goes through Convert.ChangeType, so one unconvertible item throws and the
			// whole array falls back to the default.
			return System.Array.ConvertAll (items, item => (T)System.Convert.ChangeType (item, typeof(T)));
		} catch (System.Exception) {
			return defaultValue;
		}
	}
}

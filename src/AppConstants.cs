/*
 * String constants shared across the game: dialog item names, storage keys for a first-time flag
 * and high scores, store product ids, analytics event names, lock-state strings and a share
 * message. Every member is a const string, so the class carries no state and none of its values
 * can change at run time.
 */
using UnityEngine;

/// <summary>
/// It derives from MonoBehaviour but has only const members, and consts are static, so callers read
/// AppConstants.NAME without any instance or scene object.
/// </summary>
public class AppConstants : MonoBehaviour
{
	public const string DIALOG_ITEM_NECKLACE = "necklace";
	public const string DIALOG_ITEM_PINS = "pins";
	
	public const string KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

	public const string IS_FIRST_TIME = "isFirstTime";

	/// <summary>
	/// The verbatim @ literal keeps the embedded line break, so the message and the line after it
	/// form one two-line string.
	/// </summary>
	public const string FACEBOOK_TEXT = @"Hey Friends! , Are you feeling hungry? I am making delicious and mouth watering Tacos and Burritos in my own Taco Bar. Join me and eat as many Tacos as you want. Download Now.
https://play.google.com/store/apps/details?id=com.example.tacomaker";

	/// <summary>
	/// There are four high-score keys, one per activity, and each is a distinct string, so scores
	/// saved under them never overwrite one another.
	/// </summary>
	public const string HIGHSCOREPREFS_TENNIS = "HighScore_tennis";
	public const string HIGHSCOREPREFS_SWIM = "HighScore_swim";
	public const string HIGHSCOREPREFS_JUMP = "HighScore_jump";
	public const string HIGHSCOREPREFS_TREADMILL = "HighScore_treadmill";

	// rating 
	public const string RATING_DIALOG = "rating_dialog"; //rating dialog

	//Purchase details

	public const string STORE_UNLOCK_ALL = "unlock_all_scene";
	/// <summary>
	/// Store ids do not all follow one pattern: this one has no "_scene" suffix, while the
	/// hairstyle and unlock-all ids do.
	/// </summary>
	public const string STORE_UNLOCK_PIN = "unlock_pin";
	public const string STORE_UNLOCK_HAIRSTYLE1 = "unlock_hairstyle1_scene";
	public const string STORE_UNLOCK_HAIRSTYLE2 = "unlock_hairstyle2_scene";
	public const string STORE_UNLOCK_HAIRSTYLE3 = "unlock_hairstyle3_scene";

	//flurry event

	public const string FLURRY_STORE = "Store";
	/// <summary>
	/// These event names look like the store ids but differ from them (for example "unlock_all"
	/// versus "unlock_all_scene"), so one set cannot stand in for the other.
	/// </summary>
	public const string FLURRY_UNLOCK_ALL = "unlock_all";
	public const string FLURRY_UNLOCK_PIN = "unlock_pins";
	public const string FLURRY_UNLOCK_HAIRSTYLE1 = "unlock_hairstyle1";
	public const string FLURRY_UNLOCK_HAIRSTYLE2 = "unlock_hairstyle2";
	public const string FLURRY_UNLOCK_HAIRSTYLE3 = "unlock_hairstyle3";

	public const string FLURRY_MOREFUN = "MoreFun";

	public const string FLURRY_CAPTURE = "Capture";
	public const string FLURRY_REPLAY = "Replay";
	public const string FLURRY_FACEBOOK = "facebook";
	public const string FLURRY_FACEBOOK_PAGE_LIKE = "Studio Page Like";
	public const string FLURRY_HOME = "home";
	public const string FLURRY_PALLETE = "pallete";

	public const string FLURRY_RESET = "Reset";

	/// <summary>
	/// Each CHECK_ prefix is the start of its LOCKED value: "HAIRSTYLE1_" + "LOCKED" gives
	/// "HAIRSTYLE1_LOCKED", and the same holds for hairstyles 2 and 3.
	/// </summary>
	public const string CHECK_HAIRSTYLE1_UNLOCK_STATE = "HAIRSTYLE1_";
	public const string HAIRSTYLE1_LOCKED = "HAIRSTYLE1_LOCKED";

	public const string CHECK_HAIRSTYLE2_UNLOCK_STATE = "HAIRSTYLE2_";
	public const string HAIRSTYLE2_LOCKED = "HAIRSTYLE2_LOCKED";

	public const string CHECK_HAIRSTYLE3_UNLOCK_STATE = "HAIRSTYLE3_";
	public const string HAIRSTYLE3_LOCKED = "HAIRSTYLE3_LOCKED";

	/// <summary>
	/// The pins follow the same prefix pattern with a number: "PIN_" + n + "_LOCKED" for n from 1
	/// to 15, which gives the fifteen constants below.
	/// </summary>
	public const string CHECK_PIN_UNLOCK_STATE = "PIN_";
	public const string PIN_1_LOCKED = "PIN_1_LOCKED";
	public const string PIN_2_LOCKED = "PIN_2_LOCKED";
	public const string PIN_3_LOCKED = "PIN_3_LOCKED";
	public const string PIN_4_LOCKED = "PIN_4_LOCKED";
	public const string PIN_5_LOCKED = "PIN_5_LOCKED";
	public const string PIN_6_LOCKED = "PIN_6_LOCKED";
	public const string PIN_7_LOCKED = "PIN_7_LOCKED";
	public const string PIN_8_LOCKED = "PIN_8_LOCKED";
	public const string PIN_9_LOCKED = "PIN_9_LOCKED";
	public const string PIN_10_LOCKED = "PIN_10_LOCKED";
	public const string PIN_11_LOCKED = "PIN_11_LOCKED";
	public const string PIN_12_LOCKED = "PIN_12_LOCKED";
	public const string PIN_13_LOCKED = "PIN_13_LOCKED";
	public const string PIN_14_LOCKED = "PIN_14_LOCKED";
	public const string PIN_15_LOCKED = "PIN_15_LOCKED";
}

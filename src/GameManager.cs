/*
 * Holds game-wide state in one lazily created object that other scripts reach through Instance:
 * selection indexes and flags, minigame scores, references to scene objects and handles for the
 * Android ad bridge. Nothing here loads or saves, so every value lasts only while the app runs and
 * starts again from the defaults below on the next launch. The final scene reads
 * i_SelectedCharacter to choose its sprites. When the player goes home from it, it destroys the
 * objects in ItemsList, empties the list and sets i_ItemCounter back to 0.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// A plain class, not a MonoBehaviour, so it cannot be attached to a GameObject and no field can be
/// wired in the Inspector; each reference field stays null until some script assigns it.
/// </summary>
public class GameManager
{
	/// <summary>
	/// Set on the first Instance access and never replaced or reset by this class.
	/// </summary>
	static GameManager instance;

	/// <summary>
	/// Private so that Instance is the only way to get an object, keeping a single shared copy.
	/// </summary>
	private GameManager()
	{
	}

	public static GameManager Instance {
		get {
			// Lazy creation: the first caller builds the object with the field defaults below, and
			// every later call returns that same object.
			if (instance == null) {

				instance = new GameManager ();
			}

			return instance;
		}
	}

	//RECIPE FOR THE HOOKED FISH
	public GameObject btnEat;	
	/// <summary>
	/// These GameObject slots outlive the scenes their objects belong to; once a scene unloads, a
	/// stored reference to one of its objects compares equal to null in Unity unless the object was
	/// kept with DontDestroyOnLoad.
	/// </summary>
	public	GameObject TapToEatText ;
	public GameObject fish_pan;
	public GameObject fish_cooked_pan;
	public	GameObject oregano_pan;
	public	GameObject mixed;		//PAN CONTAINING THE OREGANO + LEMON JUICE MIXED
	public	GameObject mixed2 ;		//PAN CONTAINING THE OREGANO + LEMON JUICE MIXED-2
	public GameObject cabbage_pan;
	public GameObject cabbage_cut;	//CABBAGE CUT PAN
	public GameObject cooked_1;
	public GameObject cooked_2;
	public GameObject cooked_3;

	//RECIPE FOR MANCHURIAN SOUP
	public GameObject bean_pan;
	public GameObject bean2_pan ;
	public	GameObject tomato_pan;
	public GameObject stock_pan;
	public GameObject celery_pan;
	public GameObject mashroom_pan;
	public GameObject onion_pan;
	public GameObject celery_cut;
	public GameObject mashroom_cut;
	public	GameObject onion_cut;
	public GameObject chilli_cut;

	//RECIPE FOR CHEESE BURGER
	public	GameObject beef2_pan;
	public GameObject soya_pan ;
	public GameObject lime_pan;
	public	GameObject chilli_pan;
	public	GameObject red_pan;
	public	GameObject beef_pan;
	public GameObject	cheese_pan;
	public	GameObject lettuce_pan;
	public GameObject beef_cut;
	public GameObject cheese_cut;
	public GameObject lettuce_cut;
	public 	GameObject shredder;
	public GameObject mustard ;
	public GameObject ketchup;
	public GameObject bbq ;
	public GameObject next ;

	public GameObject off ;

	//RECIPE 4
	public	GameObject coriander_inpan;
	public	GameObject coucumber_inpan;
	public	GameObject garlic_inpan;
	public	GameObject chicken_inpan;
	public GameObject coriander_cut;
	public 		GameObject coucumber_cut;
	public 		GameObject garlic_cut;
	public GameObject chicken_cut;

	//RECIPE FOR ROAST CHICKEN
	public GameObject knife_cutting;
	public GameObject knife;
	public	GameObject cloud;
	public GameObject chicken2_pan ;
	public	GameObject chicken3_pan;
	public GameObject chicken4_pan;
	public GameObject spoon ;
	public	GameObject spoon2;
	public	GameObject oil_pan;
	public GameObject salt_pan ;
	public	GameObject pepper_pan;
	public GameObject sourcream_pan;
	public GameObject other_pan;
	public	GameObject chicken_pan;
	public	GameObject lemon_pan;

	//ADS
	public bool islevelSelected = false;

	//to load class and object..

	public AndroidJavaClass adTest;
	public AndroidJavaObject _adTestObj;				
	public AndroidJavaObject obj ; 
	public AndroidJavaObject admobADObj;

	/// <summary>
	/// Uses Unity's Android Java bridge to get a handle to a Java class by its full name. It keeps
	/// the object returned by that class's static method instance, and separately the value of its
	/// static field _instance. AndroidJavaClass only works when the player runs on Android.
	/// admobADObj is not set here.
	/// </summary>
	public void loadADObj()
	{
		adTest = new AndroidJavaClass("com.plum.tacomaker.AdsClass");

		_adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");
		obj = adTest.GetStatic<AndroidJavaObject>("_instance");

		}
	//ADS

	public bool isbubble = true;

	/// <summary>
	/// Controls whether the button-press AudioSource plays for the final scene's home, capture and
	/// share taps; on by default.
	/// </summary>
	public bool sound = true;

	public bool isshower = false;
	public int i_SelectedFrame;
	public int i_SelectedBackground;
	public bool b_isFrameSelected= false;

	public bool b_isBackgroundSelected= false;

	public bool rateusOnce = true;

	public bool Renew=false;

	public int i_SelectedLevel = 1;

	/// <summary>
	/// Starts at 1. The final scene builds sprite names from it, so 3 asks for "girl (3)" and
	/// "bg3"; any value stored here needs both sprites in their collections.
	/// </summary>
	public int i_SelectedCharacter = 1;
	public int i_SceneNo = 1;
	public int i_SelectedGlasses = 1;
	public int i_Selectednecklace = 1;
	public int i_SelectedHat = 1;
	public int i_SelectedBracelet = 1;
	public int i_SelectedMuffler = 1;
	public int i_SelectedBorder = 1;

	public int i_SelectedTexture = 1;

	public bool IsShave = false;

	GameObject gameSound;
	public bool b_isHairButtonClicked= false;

	public bool b_isHatSelected= false;

	public bool b_isShirtSelected= false;

	public bool b_isMufflerSelected= false;

	public bool b_isBraceletSelected= false;

	public bool b_isOtherstuffSelected= false;

	public bool b_isGlassesSelected= false;

	public bool b_isTextureSelected= false;

	public bool b_isBorderSelected= false;

	public bool b_istailSelected= false;

	public bool b_isshoeSelected= false;

	public bool b_ispantSelected= false;
	/// <summary>
	/// Unlike the i_Selected fields above, these four have no initializer and start at 0.
	/// </summary>
	public int i_SelectedShirt;

	public int i_Selectedshoe;

	public int i_Selectedtail;

	public int i_Selectedpant;

	public float f_MixingAlpha = 1f;
	public ParticleSystem BubbleParticalsystem;

	public ParticleSystem DropwaterParticalSystem;


	public bool isCreamEnabled = false;

	public bool isSugarEnabled = false;

	public bool isEggOneEnabled = false;

	public bool isEggTwoEnabled = false;

	public bool isMilkEnabled = false;

	public bool isMixAnimEnabled = false;

	public bool isScoopOneDone = false;

	public bool isScoopTwoDone = false;

	public bool enteredFlagFirst = false;

	public bool enteredFlagSecond = false;

	public bool Showercomplete = false;

	public bool Shavefoamcomplete = false;

	/// <summary>
	/// towelcomplete and hairbrush start true, while every other progress flag in this block starts
	/// false.
	/// </summary>
	public bool towelcomplete = true;

	public bool hairbrush = true;


	public int i_SelectedItem = 0;

	/// <summary>
	/// Set back to 0 in the same home tap that empties ItemsList, so the counter and the list agree
	/// when the selection scene loads.
	/// </summary>
	public int i_ItemCounter = 0;


	public float Toweltime = 1f;


	//Dialogbox
	public string s_DialogObjectName = string.Empty;
	/// <summary>
	/// Paired with s_DialogObjectName, which starts as an empty string rather than null, so it can
	/// be compared before anything is assigned.
	/// </summary>
	public bool b_IsDialogClicked = false;


	/// <summary>
	/// Created empty, so the final scene's null checks pass and its loops simply do nothing until
	/// items are added. On entry, that scene strips Drag and BoxCollider from each item and
	/// reparents it under "final". On leaving, it walks the list from the end, destroying and
	/// removing each item, so RemoveAt never shifts an item that has not been visited yet.
	/// </summary>
	public List<GameObject> ItemsList = new List<GameObject>();

	public GameObject jump1;

	public GameObject jump2;
	/// <summary>
	/// Each minigame keeps a current score beside a highest score, all starting at 0; none of them
	/// is saved here, so the highs are lost when the app closes.
	/// </summary>
	public int score_jumping = 0;

	public int score_highest_jump = 0;

	public GameObject char_up;

	public GameObject char_down;

	public int score_swimming = 0;

	public int score_highest_swim = 0;

	public GameObject char_right;

	public GameObject char_left;

	public GameObject treadmill_right;

	public GameObject treadmill_left;

	public int score_treadmill = 0;

	public int score_highest_treamill = 0;


	//tennis
	public int score_tennis = 0;

	public int score_high_tennis = 0;

	//braid


	public GameObject arrow_braid_left_curve;

	public GameObject arrow_braid_right_curve;

	public GameObject arrow_braid_left;

	public GameObject arrow_braid_left_final;

	public GameObject arrow_braid_right;


	public GameObject arrow_braid_right_final;

	public GameObject hairstyle_right;

	public GameObject hairstyle_left;

	public GameObject braid_right;

	public GameObject braid_left;

	public GameObject right_braid_final;

	public GameObject left_braid_final;


	public GameObject arrow_pin;

	public GameObject arrow_hairspray;


	public GameObject arrow_braid_middle;

	public GameObject middle_small_part;

	public GameObject arrow_clip;

	public GameObject arrow_pin1;


	public GameObject arrow_pin_left;

	public GameObject arrow_pin_right;

	public GameObject pin;

	public GameObject arrow_left;

	public GameObject arrow_right;

	public GameObject arrow_up;

	public GameObject arrow2;

	public GameObject arrow3;

	public GameObject arrow4;

	public GameObject arrow5;

	public GameObject arrow_pony;

	public GameObject pony_middle;

	public GameObject pony_right;

	public GameObject pony_left;

	public GameObject hairstyle_straight_up;

	public GameObject hairstyle_straight_down;

	public GameObject hairstyle_straight_middle_half;

	public GameObject hairstyle_straight_middle;

	public GameObject hairstyle_straight_right;

	public GameObject hairstyle_straight_left;

	public GameObject hairstyle_straight;

	public GameObject hairstyle_straight_bow;

	public GameObject buttons;

	public GameObject BtnHome;




	public GameObject arrow_middle;

	public GameObject arrow_right_curve;

	public GameObject arrow_left_curve;

	public GameObject partition_hair;

	public GameObject braid_middle;

	public GameObject anim_braid_left;

	public GameObject anim_braid_right;

	public GameObject anim_braid_middle;


	public GameObject braid_left_curve;

	public GameObject braid_right_curve;


	public GameObject right_partition;

	public GameObject right_braid;

	public GameObject anim_right_braid;

	public GameObject right_pony;
	//New items for bun


	public GameObject upper_half;

	public GameObject down_part;

	public GameObject down_part_up;

	public GameObject down_part_down;

	public GameObject down_part_final;

	public GameObject anim_pin;


	public GameObject arrow_braid;

	public GameObject arrow_braid_pony;

	public GameObject arrow_upper_part;

	public GameObject arrow_down_part;

	public GameObject arrow_down_part_up;

	public GameObject arrow_down_part_down;

	public GameObject arrow_down_part_final;

	public GameObject arrow_down_pin;

	public GameObject hair_pony_1;

	public GameObject hair_pony;

	public GameObject braid_curve;


	public GameObject arrow_down_pin2;

	public GameObject arrow_left_pony;

	public GameObject arrow_braid_curve;


	public GameObject arrow_left_pony_pin;

	public GameObject arrow_braid_curve_pin;

	public GameObject partition1;

	public GameObject partition2;

	public GameObject partition3;

	public GameObject arrow_braid_round_left;

	public GameObject arrow_braid_round_right;

	public GameObject arrow_down1;

	public GameObject arrow_down2;

	public GameObject down_hair1;

	public GameObject down_hair2;

	public GameObject arrow_braid_left1;

	public GameObject arrow_braid_left2;

	public GameObject down_braid_hair1;

	public GameObject down_braid_hair2;

	public GameObject arrow_downbraid_1;

	public GameObject arrow_downbraid_2;

	public GameObject arrow_round_pin_left;

	public GameObject arrow_curve_pin_left;

	public GameObject arrow_round_pin_right;

	public GameObject arrow_curve_pin_right;

	public GameObject arrow_braid_right1;

	public GameObject arrow_down1_anim;

	public GameObject arrow_down2_anim;

	public GameObject arrow_curve_left;

	public GameObject arrow_curve_right;

	public GameObject arrow_pony_left;

	public GameObject arrow_pony_right;

	/// <summary>
	/// These ad and scene flags have no initializer and start false.
	/// </summary>
	public bool SelectionAdsFlag;

	public bool FinalAdsFlag;

	public bool final_scene_flag;

	public bool selection_scene_flag;

	/// <summary>
	/// Unlike ItemsList this list is never created here, so it stays null until a script assigns
	/// one.
	/// </summary>
	public List<GameObject> vegetableList;

}

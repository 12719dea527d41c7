/*
 * Runs the final serving scene. The player can add three sauces, pick a side item from a dialog,
 * eat the food, and go home or restart. Start caches buttons and sauce overlays in GameManager and
 * hides the overlays. It also gates an interstitial the same way the selection scene does. clipTap
 * raises GameManager flags that beefdialog polls to open the item dialog. The chosen number comes
 * back through addSelectedItem, which changes the "addon" sprite. EatButtonUp hands the eating
 * over to EatScriptBeef, and AddMask places mask copies at the positions it is given.
 */
using UnityEngine;



public class beefFinalrScript : MonoBehaviour {


	GameObject recipeObject;
	tk2dSprite _SRecipe;
	GameObject masking,BgObject;

	// Use this for initialization
	void Start () {
		masking =  GameObject.Find("DepthMask"); 
		
		
		// "sharing" is stored as BtnHome. DisableButtons hides it while the dialog is open, and
		// beefdialog shows it again.
		GameManager.Instance.btnEat = GameObject.Find ("eat");
		GameManager.Instance.BtnHome = GameObject.Find ("sharing");
		
		GameManager.Instance.bbq = GameObject.Find ("bbq_taco");
		GameManager.Instance.mustard = GameObject.Find ("mustard_taco");
		GameManager.Instance.ketchup = GameObject.Find ("ketchup_taco");
		
		// The overlays are found while still active, then hidden. The sauce buttons reveal them
		// later through these cached fields.
		GameManager.Instance.bbq.SetActive (false);
		GameManager.Instance.mustard.SetActive (false);
		GameManager.Instance.ketchup.SetActive (false);
		
		Utils.ZoomInOutModifier (GameObject.Find ("eat"), 0.75f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("sideorder"), 0.75f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("bbq"), 0.5f, 0.8f, 0.8f, 0.8f);
		Utils.ZoomInOutModifier (GameObject.Find ("ketchup"), 0.5f, 0.8f, 0.8f, 0.8f);
		Utils.ZoomInOutModifier (GameObject.Find ("mustard"), 0.5f, 0.8f, 0.8f, 0.8f);
		
		recipeObject = GameObject.Find ("addon");
		_SRecipe = recipeObject.GetComponent<tk2dSprite>();
		
		// Uses its own pair of flags with the same alternating pattern as the selection scene,
		// with a different native interstitial call. Placement 5 is requested each visit.
		if (GameManager.Instance.FinalAdsFlag) {
			
			if(GameManager.Instance.final_scene_flag) {
				GameManager.Instance.final_scene_flag = !GameManager.Instance.final_scene_flag;
			} else {
				GameManager.Instance.FinalAdsFlag = false;
				GameManager.Instance.loadADObj ();
				GameManager.Instance.obj.Call ("showLeadBoltInterstitial");
				GameManager.Instance.final_scene_flag = !GameManager.Instance.final_scene_flag;
			}
			
			
		} else {
			
			GameManager.Instance.FinalAdsFlag = true;
		}
		
		ConsoliAds.Instance.ShowAd(5);

	}


	/// <summary>
	/// Acts only while the open dialog is "pins". The sprite name is the item number plus "_03", so
	/// item 7 selects "7_03". If "addon" has no tk2dSprite, the number is still stored but the
	/// picture does not change.
	/// </summary>
	public void addSelectedItem(int pItemNumber){

		if(GameManager.Instance.s_DialogObjectName.Equals("pins")){
			GameManager.Instance.i_SelectedItem = pItemNumber;
			GameManager.Instance.b_isBraceletSelected = true;
			
			GameObject recipeObject = GameObject.Find ("addon");
			_SRecipe = recipeObject.GetComponent<tk2dSprite>();
			if(_SRecipe!=null){
				_SRecipe.SetSprite (_SRecipe.Collection.GetSpriteIdByName (GameManager.Instance.i_SelectedItem + "_03"));
			}
		}
	}
	
	/// <summary>
	/// The back button returns to scene 2.
	/// </summary>
	void Update() {
		if (Application.platform==RuntimePlatform.Android) {
			
			if (Input.GetKey (KeyCode.Escape)) {
				Application.LoadLevel(2);
				
				
			}
		}
	}
	
	
	/// <summary>
	/// Each sauce button shows its overlay and then hides itself, so each sauce can be added only
	/// once. ketchup and mustard work the same way.
	/// </summary>
	void bbq() {
		playParticle();	
		GameManager.Instance.bbq.SetActive(true);
		GameObject.Find ("bbq").SetActive (false);
	}
	
	void ketchup() {
		playParticle();
		GameManager.Instance.ketchup.SetActive(true);
		GameObject.Find ("ketchup").SetActive (false);
	}
	
	void mustard() {
		playParticle();
		GameManager.Instance.mustard.SetActive(true);
		GameObject.Find ("mustard").SetActive (false);
	}
	
	
	/// <summary>
	/// Sets the flags that beefdialog.Update reads on the next frame to build the item dialog. The
	/// sharing button is hidden until the dialog closes.
	/// </summary>
	void clipTap(){
		
		
		if (GameManager.Instance.sound) {
		}
		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		
		GameManager.Instance.b_IsDialogClicked = true;
		GameManager.Instance.s_DialogObjectName = "pins";
		
		DisableButtons();
	}

	void playParticle(){

		GameObject.Find ("sound_great").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("veg1").GetComponent<ParticleSystem>();
		GameObject.Find ("veg1").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg1").GetComponent<ParticleSystem> ().Play ();
		
		
		GameObject.Find ("veg2").GetComponent<ParticleSystem>();
		GameObject.Find ("veg2").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg2").GetComponent<ParticleSystem> ().Play ();
		
		
		GameObject.Find ("veg3").GetComponent<ParticleSystem>();
		GameObject.Find ("veg3").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg3").GetComponent<ParticleSystem> ().Play ();
		
		
	}
	

	
	void DisableButtons (){
		GameManager.Instance.BtnHome.SetActive(false);
	}
	
	void home() {
		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel(2);
	}
	
	
	/// <summary>
	/// Hides the sauce and side-order controls and the eat button, and attaches EatScriptBeef to
	/// "bg" to run the eating.
	/// </summary>
	public void EatButtonUp() {
		
		GameObject.Find ("sauce").SetActive (false);
		GameObject.Find ("sideorder").SetActive (false);
		
		BgObject = GameObject.Find ("bg");
		BgObject.AddComponent<EatScriptBeef> ();
		
		GameManager.Instance.btnEat.SetActive (false);
	}
	
	/// <summary>
	/// A copy of DepthMask is made only when x is below 7.5. For example, x 8 is ignored and x 3
	/// places a mask with the eating sound.
	/// </summary>
	public void AddMask(float x, float y)
	{
		masking =  GameObject.Find("DepthMask"); 
		if (x < 7.5f) {
			GameObject.Find ("EatSound").GetComponent<AudioSource> ().Play ();
			Instantiate(masking, new Vector3(x, y,0),Quaternion.identity);
		}
	}
	
	/// <summary>
	/// Restore loads scene 10.
	/// </summary>
	void Restore() {
		Application.LoadLevel(10);
	}
}

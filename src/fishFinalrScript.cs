/*
 * Runs the final dish screen: sauce buttons reveal sauce overlays, the eat button hands play to an
 * eating component, and a picker dialog swaps the add-on sprite. Start caches scene objects into
 * GameManager fields that fishdialog also reads, and hides the three sauce overlays until their
 * buttons are pressed. clipTap sets b_IsDialogClicked and s_DialogObjectName to "pins", which
 * fishdialog's Update polls to build its grid. The chosen item comes back through addSelectedItem.
 */
using UnityEngine;

public class fishFinalrScript : MonoBehaviour
{
		private GameObject recipeObject;
		private tk2dSprite _SRecipe;
		private GameObject masking;
		private GameObject BgObject;

		// Use this for initialization
		private void Start ()
		{	
				masking = GameObject.Find ("DepthMask");
				GameManager.Instance.btnEat = GameObject.Find ("eat");
				GameManager.Instance.BtnHome = GameObject.Find ("sharing");
				GameManager.Instance.bbq = GameObject.Find ("bbq_taco");
				GameManager.Instance.mustard = GameObject.Find ("mustard_taco");
				GameManager.Instance.ketchup = GameObject.Find ("ketchup_taco");

				GameManager.Instance.bbq.SetActive (false);
				GameManager.Instance.mustard.SetActive (false);
				GameManager.Instance.ketchup.SetActive (false);

				Utils.ZoomInOutModifier (GameObject.Find ("eat"), 0.75f, 1.1f, 1.1f, 1.1f);
				Utils.ZoomInOutModifier (GameObject.Find ("sideorder"), 0.75f, 1.1f, 1.1f, 1.1f);
				Utils.ZoomInOutModifier (GameObject.Find ("bbq"), 0.5f, 0.8f, 0.8f, 0.8f);
				Utils.ZoomInOutModifier (GameObject.Find ("ketchup"), 0.5f, 0.8f, 0.8f, 0.8f);
				Utils.ZoomInOutModifier (GameObject.Find ("mustard"), 0.5f, 0.8f, 0.8f, 0.8f);
		
				recipeObject = GameObject.Find ("addon");
				_SRecipe = recipeObject.GetComponent<tk2dSprite> ();
				// These two flags alternate the interstitial across visits, as long as their
				// values carry over between visits. Starting from both false, visit 1 only sets
				// FinalAdsFlag. Visit 2 shows the ad, clears FinalAdsFlag and sets
				// final_scene_flag. Visit 3 sets FinalAdsFlag. Visit 4 clears final_scene_flag. So
				// the ad shows on visits 2, 6, 10 and so on.
				if (GameManager.Instance.FinalAdsFlag) {
						if (GameManager.Instance.final_scene_flag) {
								GameManager.Instance.final_scene_flag = !GameManager.Instance.final_scene_flag;
						} else {
								GameManager.Instance.FinalAdsFlag = false;
								GameManager.Instance.loadADObj ();
								GameManager.Instance.obj.Call ("showLeadBoltInterstitial");//Final tab
								GameManager.Instance.final_scene_flag = !GameManager.Instance.final_scene_flag;
						}
				} else {
						GameManager.Instance.FinalAdsFlag = true;
				}
				ConsoliAds.Instance.ShowAd (5);
		}
/// <summary>
/// Acts only while the dialog is "pins". The sprite name is the item number plus "_03", so item 7
/// shows "7_03". The add-on object is looked up again here rather than taken from the cached field.
/// </summary>
public void addSelectedItem(int pItemNumber) {
		if (GameManager.Instance.s_DialogObjectName.Equals ("pins")) {
			GameManager.Instance.i_SelectedItem = pItemNumber;
			GameManager.Instance.b_isBraceletSelected = true;
			GameObject recipeObject = GameObject.Find ("addon");
			_SRecipe = recipeObject.GetComponent<tk2dSprite> ();
			if (_SRecipe != null) {
				_SRecipe.SetSprite (_SRecipe.Collection.GetSpriteIdByName (GameManager.Instance.i_SelectedItem+"_03"));
			}
		}
	}
		// Update is called once per frame
		private void Update ()
		{
				if (Application.platform == RuntimePlatform.Android) {
						if (Input.GetKey (KeyCode.Escape)) {
								Application.LoadLevel (2);
						}
				}
		}

		/// <summary>
		/// The overlay hidden in Start is shown, and the pressed button is hidden, so each sauce is
		/// added once per visit. ketchup and mustard follow the same steps.
		/// </summary>
		private void bbq ()
		{
				playParticle ();
				GameManager.Instance.bbq.SetActive (true);	
				GameObject.Find ("bbq").SetActive (false);
		}

		private void ketchup ()
		{
				playParticle ();
				GameManager.Instance.ketchup.SetActive (true);	
				GameObject.Find ("ketchup").SetActive (false);
		}

		private void mustard ()
		{
				playParticle ();
				GameManager.Instance.mustard.SetActive (true);	
				GameObject.Find ("mustard").SetActive (false);
		}

		/// <summary>
		/// The flags are picked up by fishdialog's Update on a later frame. DisableButtons hides
		/// the share button until fishdialog's EnableButtons shows it again.
		/// </summary>
		private void clipTap ()
		{
				if (GameManager.Instance.sound) {

				}

				GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();		
				GameManager.Instance.b_IsDialogClicked = true;
				GameManager.Instance.s_DialogObjectName = "pins";
				
				DisableButtons ();		
		}

		void playParticle ()
		{
				// Each of the three particle renderers is raised to sortingOrder 20 so the burst
				// draws above sprites with lower orders. fishdialog holds an identical copy.
				GameObject.Find ("sound_great").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("veg1").GetComponent<ParticleSystem> ();
				GameObject.Find ("veg1").GetComponent<Renderer> ().sortingOrder = 20;
				GameObject.Find ("veg1").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("veg2").GetComponent<ParticleSystem> ();
				GameObject.Find ("veg2").GetComponent<Renderer> ().sortingOrder = 20;
				GameObject.Find ("veg2").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("veg3").GetComponent<ParticleSystem> ();
				GameObject.Find ("veg3").GetComponent<Renderer> ().sortingOrder = 20;
				GameObject.Find ("veg3").GetComponent<ParticleSystem> ().Play ();

		}
	
	
		private void DisableButtons ()
		{
				GameManager.Instance.BtnHome.SetActive (false);
		}

		private void home ()
		{
				GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
				Application.LoadLevel (2);
		}

		/// <summary>
		/// Hides the sauce and side-order controls and adds an EatScriptBeef component to the "bg"
		/// object. The eat button can be used only once per visit.
		/// </summary>
		public void EatButtonUp ()
		{
				GameObject.Find ("sauce").SetActive (false);
				GameObject.Find ("sideorder").SetActive (false);
				BgObject = GameObject.Find ("bg");
				BgObject.AddComponent<EatScriptBeef> ();
				GameManager.Instance.btnEat.SetActive (false);
		}
	/// <summary>
	/// A copy of DepthMask is placed at (x, y, 0) only when x is below 7.5. For example, x = 8
	/// gives no mask and no sound.
	/// </summary>
	public void AddMask(float x, float y){
		masking = GameObject.Find ("DepthMask");
		if (x < 7.5) {
						GameObject.Find ("EatSound").GetComponent<AudioSource> ().Play ();
						Instantiate (masking, new Vector3 (x, y, 0), Quaternion.identity);
				}
		}
		private void Restore()
	{
		Application.LoadLevel(17);
	}

}

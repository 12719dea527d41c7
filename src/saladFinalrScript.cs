/*
 * Drives the finished-salad screen. Start caches buttons and hidden taco variants in GameManager
 * and decides whether to show an interstitial. Each sauce handler swaps its button for a topping
 * with particle feedback. clipTap raises a shared flag that saladdialog polls to open the
 * side-order grid, and the chosen item comes back through addSelectedItem.
 */
using UnityEngine;

public class saladFinalrScript : MonoBehaviour
{
    GameObject recipeObject;
    tk2dSprite _SRecipe;
    GameObject masking;
    GameObject BgObject;


    void Start()
    {
        masking = GameObject.Find("DepthMask");
        GameManager.Instance.btnEat = GameObject.Find("eat");
        GameManager.Instance.BtnHome = GameObject.Find("sharing");
        GameManager.Instance.bbq = GameObject.Find("bbq_taco");
        GameManager.Instance.mustard = GameObject.Find("mustard_taco");
        GameManager.Instance.ketchup = GameObject.Find("ketchup_taco");
        GameManager.Instance.bbq.SetActive(false);
        GameManager.Instance.mustard.SetActive(false);
        GameManager.Instance.ketchup.SetActive(false);
        Utils.ZoomInOutModifier(GameObject.Find("eat"),0.75f,1.1f,1.1f,1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("sideorder"),0.75f,1.1f,1.1f,1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("bbq"),0.5f,0.8f,0.8f,0.8f);
        Utils.ZoomInOutModifier(GameObject.Find("ketchup"),0.5f,0.8f,0.8f,0.8f);
        Utils.ZoomInOutModifier(GameObject.Find("mustard"),0.5f,0.8f,0.8f,0.8f);

        recipeObject = GameObject.Find("addon");
        _SRecipe = recipeObject.GetComponent<tk2dSprite>();

        // FinalAdsFlag and final_scene_flag live in GameManager across visits and space out the
        // interstitial. Starting from both false, visit 1 sets FinalAdsFlag. Visit 2 shows the ad,
        // clears FinalAdsFlag and sets final_scene_flag. Visit 3 sets FinalAdsFlag and visit 4
        // clears final_scene_flag. Visit 5 shows the ad again, so it appears every third visit.
        // ShowAd(5) below runs on every visit.
        if (GameManager.Instance.FinalAdsFlag)
        {
            if (GameManager.Instance.final_scene_flag)
            {
                GameManager.Instance.final_scene_flag = !GameManager.Instance.final_scene_flag;
            }
            else
            {
                GameManager.Instance.FinalAdsFlag = false;
                GameManager.Instance.loadADObj();
                GameManager.Instance.obj.Call("showLeadBoltInterstitial");
                GameManager.Instance.final_scene_flag = !GameManager.Instance.final_scene_flag;
            }
        }
        else
            GameManager.Instance.FinalAdsFlag = true;


      ConsoliAds.Instance.ShowAd(5);
    }

    /// <summary>
    /// Acts only while the open dialog is the pins one. The item number becomes part of a sprite
    /// name: item 4 selects sprite 4_03 in the addon sprite's collection.
    /// </summary>
    public void addSelectedItem(int pItemNumber)
    {
        if (GameManager.Instance.s_DialogObjectName.Equals("pins"))
        {
            GameManager.Instance.i_SelectedItem = pItemNumber;
            GameManager.Instance.b_isBraceletSelected = true;

            GameObject recipeObject = GameObject.Find("addon");
            _SRecipe = recipeObject.GetComponent<tk2dSprite>();
            if (_SRecipe != null)
            {
                _SRecipe.SetSprite(_SRecipe.Collection.GetSpriteIdByName(GameManager.Instance.i_SelectedItem +  "_03"));
            }
        }
    }

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                Application.LoadLevel(2);
            }
        }
    }
    /// <summary>
    /// Each sauce handler plays the particles, reveals the matching taco that Start hid, and hides
    /// its own button.
    /// </summary>
    void bbq()
    {
      playParticle();
        GameManager.Instance.bbq.SetActive(true);
        GameObject.Find("bbq").SetActive(false);
    }
    void ketchup()
    {
     playParticle();
        GameManager.Instance.ketchup.SetActive(true);
        GameObject.Find("ketchup").SetActive(false);
    }

    void mustard()
    {
        playParticle();
        GameManager.Instance.mustard.SetActive(true);
        GameObject.Find("mustard").SetActive(false);
    }
    void clipTap()
    {
    
        if (GameManager.Instance.sound)
        {
        }

        GameObject.Find("btnpress").GetComponent<AudioSource>().Play();

        // saladdialog.Update polls b_IsDialogClicked, so this opens the dialog on a later frame.
        // The name must be set too, because both the dialog layout and addSelectedItem check for
        // pins.
        GameManager.Instance.b_IsDialogClicked = true;
        GameManager.Instance.s_DialogObjectName = "pins";
        DisableButtons();
    }

    void playParticle()
    {
        GameObject.Find("sound_great").GetComponent<AudioSource>().Play();
        GameObject.Find("veg1").GetComponent<ParticleSystem>();
        // Sorting order 20 draws the particles above sprites with lower orders.
        GameObject.Find("veg1").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("veg1").GetComponent<ParticleSystem>().Play();

         GameObject.Find("veg2").GetComponent<ParticleSystem>();
        GameObject.Find("veg2").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("veg2").GetComponent<ParticleSystem>().Play();

         GameObject.Find("veg3").GetComponent<ParticleSystem>();
        GameObject.Find("veg3").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("veg3").GetComponent<ParticleSystem>().Play();


    }
    /// <summary>
    /// Hides the sharing button while the dialog is open; saladdialog.EnableButtons shows it again.
    /// </summary>
    void DisableButtons()
    {

        GameManager.Instance.BtnHome.SetActive(false);
    }


    void home()
    {
        GameObject.Find("btnpress").GetComponent<AudioSource>().Play();
        Application.LoadLevel(2);
    }
    public void EatButtonUp()
    {
        GameObject.Find("sauce").SetActive(false);
        GameObject.Find("sideorder").SetActive(false);
        BgObject = GameObject.Find("bg");
        BgObject.AddComponent<EatScriptBeef>();
        GameManager.Instance.btnEat.SetActive(false);

    }
    public void AddMask(float x, float y)
    {
        masking = GameObject.Find("DepthMask");
        // Only an x below 7.5 gets a mask and the eat sound. Clones are named DepthMask(Clone), so
        // the Find above keeps returning the original.
        if (x < 7.5)
        {
            GameObject.Find("EatSound").GetComponent<AudioSource>().Play();
            Instantiate(masking, new Vector3(x, y, 0), Quaternion.identity);
        }
    }

	void Restore(){
		Application.LoadLevel(13);
	}
}

/*
 * Runs a chopping minigame in four fixed rounds: chicken, garlic, coriander and cocumber. Start
 * stores scene objects in GameManager, hides the in-pan, cut, knife, cloud and next objects, and
 * slides tray_chicken in. Each ingredient handler sets its flag and shows the ingredient in the
 * pan along with the knife. knife() then plays a 2 s cut for the first flag that is set and slides
 * in the next tray. After the last cut the next button appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class ChickenCuttingScript : MonoBehaviour {
    /// <summary>
    /// An ingredient handler sets one of these flags and knife() clears it; the flag picks which
    /// cut knife() performs.
    /// </summary>
    private bool ischicken, isgarlic, iscoriandor, iscocumber;
	// Use this for initialization
	void Start () {
        ischicken = false;
        isgarlic = false;
        iscoriandor = false;
        iscocumber = false;
        // These are looked up before the SetActive(false) calls, because GameObject.Find only
        // returns active objects.
        GameManager.Instance.next=GameObject.Find("nxtbtn");
		GameManager.Instance.coriander_inpan = GameObject.Find ("coriander_inpan");
		// The GameManager field is spelled coucumber while the scene object is cocumber_inpan;
		// both spellings must stay as written.
		GameManager.Instance.coucumber_inpan = GameObject.Find ("cocumber_inpan");
		GameManager.Instance.garlic_inpan = GameObject.Find ("garlic_inpan");
		GameManager.Instance.chicken_inpan = GameObject.Find ("chicken_inpan");
		GameManager.Instance.coriander_cut = GameObject.Find ("coriander_cut");
		GameManager.Instance.coucumber_cut = GameObject.Find ("cocumber_cut");
		GameManager.Instance.garlic_cut = GameObject.Find ("garlic_cut");
		GameManager.Instance.chicken_cut = GameObject.Find ("chicken_cut");
		GameManager.Instance.knife_cutting = GameObject.Find ("knife_cutting");
		GameManager.Instance.knife = GameObject.Find ("knife");
        GameManager.Instance.cloud = GameObject.Find("cloud");
        GameManager.Instance.next.SetActive(false);
		GameManager.Instance.coriander_inpan.SetActive(false);
		GameManager.Instance.coucumber_inpan.SetActive(false);
		GameManager.Instance.garlic_inpan.SetActive(false);
		GameManager.Instance.chicken_inpan.SetActive(false);
		GameManager.Instance.coriander_cut.SetActive(false);
		GameManager.Instance.coucumber_cut.SetActive(false);
		GameManager.Instance.garlic_cut.SetActive(false);
		GameManager.Instance.chicken_cut.SetActive(false);
		GameManager.Instance.knife_cutting.SetActive(false);
		GameManager.Instance.knife.SetActive(false);
        GameManager.Instance.cloud.SetActive(false);
        Utils.ZoomInOutModifier(GameObject.Find ("garlic"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("chicken"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("coriander"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("cocumber"), 0.5f, 1.1f, 1.1f, 1.1f);
		// Only the chicken tray starts in place; each cut in knife() except the last moves in the
		// next tray.
		iTween.MoveTo(GameObject.Find ("tray_chicken"), iTween.Hash("x", -2.920487f, "speed", 5f,"time",1f));
        GameManager.Instance.loadADObj();
        GameManager.Instance.obj.Call("showAlert");
        ConsoliAds.Instance.ShowAd(3);
	}

	
	// Update is called once per frame
	void Update () {
        // Unity maps the Android back button to KeyCode.Escape; holding it loads scene index 2.
        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
    }

	/// <summary>
	/// Garlic step: slides the finished chicken_cut to x 10.83, then shows the garlic in the pan
	/// and the knife.
	/// </summary>
	private void garlic()
	{
		isgarlic = true;
		iTween.MoveTo(GameManager.Instance.chicken_cut, iTween.Hash("x", 10.83f, "speed", 5f,"time",1f));
		GameObject.Find("tray_garlic").SetActive(false);
		GameManager.Instance.garlic_inpan.SetActive(true);
		GameManager.Instance.knife.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.knife, 0.5f, 1.1f, 1.1f, 1.1f);
	}
	private void chicken()
	{
        ischicken = true;
		GameObject.Find("tray_chicken").SetActive(false);
		GameManager.Instance.chicken_inpan.SetActive(true);
		GameManager.Instance.knife.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.knife, 0.5f, 1.1f, 1.1f, 1.1f);
	}
	/// <summary>
	/// cocumber() moves coriander_cut aside and coriander() moves garlic_cut, so each step moves
	/// away the piece cut just before it.
	/// </summary>
	private void cocumber()
	{
		iscocumber = true;
		iTween.MoveTo(GameManager.Instance.coriander_cut, iTween.Hash("x", 10.83f, "speed", 5f,"time",1f));
		GameObject.Find("tray_cocumber").SetActive(false);
		GameManager.Instance.coucumber_inpan.SetActive(true);
		GameManager.Instance.knife.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.knife, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	private void coriander()
	{
		iscoriandor = true;
		iTween.MoveTo(GameManager.Instance.garlic_cut, iTween.Hash("x", 10.83f, "speed", 5f,"time",1f));
		GameObject.Find("tray_coriander").SetActive(false);
		GameManager.Instance.coriander_inpan.SetActive(true);
		GameManager.Instance.knife.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.knife, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	/// <summary>
	/// Only the first set flag, in the order chicken, garlic, coriander, cocumber, is handled. Each
	/// branch clears its flag before waiting, so a tap during the 2 s cut finds no flag and does
	/// nothing.
	/// </summary>
	private IEnumerator knife()
	{
		if (ischicken) {
			ischicken = false;
			GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
            GameManager.Instance.knife_cutting.SetActive (true);
			GameManager.Instance.cloud.SetActive(true);
			// The knife's bounce offset switches between +0.43 and -0.43 from one ingredient to
			// the next.
			iTween.MoveFrom (GameManager.Instance.knife_cutting, iTween.Hash("y", 0.43f, "speed",5f,"time",1f,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
			GameManager.Instance.knife.SetActive(false);
			yield return new WaitForSeconds (2f);
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
            // After the wait, the whole ingredient is swapped for its cut sprite and the cutting
            // effects are hidden.
            GameManager.Instance.chicken_inpan.SetActive(false);
			GameManager.Instance.chicken_cut.SetActive(true);
			GameManager.Instance.cloud.SetActive(false);
			GameManager.Instance.knife_cutting.SetActive (false);
			GameManager.Instance.knife.SetActive(false);
			iTween.MoveTo(GameObject.Find ("tray_garlic"), iTween.Hash("x", -2.920487f, "speed", 5f,"time",1f));
		} else if (isgarlic) {
            isgarlic = false;
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
            GameManager.Instance.knife_cutting.SetActive (true);
			GameManager.Instance.cloud.SetActive(true);
			iTween.MoveFrom (GameManager.Instance.knife_cutting, iTween.Hash("y", -0.43f, "speed",5f,"time",1f,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
			GameManager.Instance.knife.SetActive(false);
			yield return new WaitForSeconds (2f);
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
            GameManager.Instance.garlic_inpan.SetActive(false);
			GameManager.Instance.garlic_cut.SetActive(true);
			GameManager.Instance.cloud.SetActive(false);
			GameManager.Instance.knife_cutting.SetActive (false);
			GameManager.Instance.knife.SetActive(false);
			iTween.MoveTo(GameObject.Find ("tray_coriander"), iTween.Hash("x", -2.920487f, "speed", 5f,"time",1f));
		} else if (iscoriandor) {
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
            iscoriandor = false;
            GameManager.Instance.knife_cutting.SetActive (true);
			GameManager.Instance.cloud.SetActive(true);
			iTween.MoveFrom (GameManager.Instance.knife_cutting, iTween.Hash("y", 0.43f, "speed",5f,"time",1f,"loopType",iTween.LoopType.pingPong));

			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
			GameManager.Instance.knife.SetActive(false);
			yield return new WaitForSeconds (2f);
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
            GameManager.Instance.coriander_inpan.SetActive(false);
			GameManager.Instance.coriander_cut.SetActive(true);
			GameManager.Instance.cloud.SetActive(false);
			GameManager.Instance.knife_cutting.SetActive (false);
			GameManager.Instance.knife.SetActive(false);
			iTween.MoveTo(GameObject.Find ("tray_cocumber"), iTween.Hash("x", -2.920487f, "speed", 5f,"time",1f));
		} else if (iscocumber) {
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
            iscocumber = false;
            GameManager.Instance.knife_cutting.SetActive (true);
			GameManager.Instance.cloud.SetActive(true);
			iTween.MoveFrom (GameManager.Instance.knife_cutting, iTween.Hash("y", -0.43f, "speed",5f,"time",1f,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
			GameManager.Instance.knife.SetActive(false);
			yield return new WaitForSeconds (2f);
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
            GameManager.Instance.coucumber_inpan.SetActive(false);
			GameManager.Instance.coucumber_cut.SetActive(true);
			GameManager.Instance.cloud.SetActive(false);
			GameManager.Instance.knife_cutting.SetActive (false);
			GameManager.Instance.next.SetActive(true);
            GameObject.Find("sound_nicejob").GetComponent<AudioSource>().Play();
        }
    }

	/// <summary>
	/// Plays the press sound and loads scene index 2, the same index the Android back key loads.
	/// </summary>
	private void home()
	{
        GameObject.Find("btnpress").GetComponent<AudioSource>().Play();
        Application.LoadLevel (2);
	}

	private void next()
	{
        GameObject.Find("btnpress").GetComponent<AudioSource>().Play();
        // Scene index 6 is also the index that ChickenCookingScript.Restore loads.
        Application.LoadLevel (6);
	}
    private void Restore()
    {
        Application.LoadLevel(5);
    }
}

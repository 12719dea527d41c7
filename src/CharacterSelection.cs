/*
 * Runs a character selection screen. Start animates the title, hand and four character buttons,
 * and shows ads based on two GameManager flags that persist between visits. Each character button
 * plays a sound and particles, waits 2 seconds, stores its character number in GameManager and
 * loads scene 4. The back button returns to scene 2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CharacterSelection : MonoBehaviour {

	GameObject back,tag,title_flavors;
	GameObject Btnclick,sparkles;
	// Use this for initialization
	void Start () {
		
		// Character 1 is stored as a default, so GameManager has a value even before any button is
		// pressed.
		GameManager.Instance.i_SceneNo = 2;
		GameManager.Instance.i_SelectedCharacter = 1;
		back = GameObject.Find ("back");
		
		
		Btnclick = GameObject.Find ("btnpress");
		sparkles = GameObject.Find ("sparkles");
		title_flavors = GameObject.Find ("title_flavors");
	
		iTween.MoveTo (title_flavors,iTween.Hash ("y", 0.07960672,"speed",5f,"time",1f,"transition","easeInOutQuint"));
		iTween.RotateTo (GameObject.Find ("hand"),iTween.Hash ( "z",34.86,"speed",16f,"time",0.46f,"loopType",iTween.LoopType.pingPong));

		Utils.ZoomInOutModifier (GameObject.Find ("character1"), 1f, 0.8f,  0.8f, 0.8f);
		Utils.ZoomInOutModifier (GameObject.Find ("character2"), 0.75f, 0.8f,  0.8f, 0.8f);
		Utils.ZoomInOutModifier (GameObject.Find ("character3"), 1.2f, 0.8f,  0.8f, 0.8f);
		Utils.ZoomInOutModifier (GameObject.Find ("character4"), 1.3f, 0.8f,  0.8f, 0.8f);
		// If both flags start false, visit 1 sets SelectionAdsFlag. Visit 2 shows the interstitial
		// and sets selection_scene_flag. Visit 3 sets SelectionAdsFlag again. Visit 4 only clears
		// selection_scene_flag. So in that case the interstitial shows on every fourth visit.
		if (GameManager.Instance.SelectionAdsFlag) {
			
			if(GameManager.Instance.selection_scene_flag) {
				GameManager.Instance.selection_scene_flag = !GameManager.Instance.selection_scene_flag;
			} else {
				GameManager.Instance.SelectionAdsFlag = false;
				GameManager.Instance.loadADObj ();
				GameManager.Instance.obj.Call ("displayInterstitial");
				GameManager.Instance.selection_scene_flag = !GameManager.Instance.selection_scene_flag;
			}
			
			
		} else {
			
			GameManager.Instance.SelectionAdsFlag = true;
		}
		
		ConsoliAds.Instance.ShowAd(1);
	}

	/// <summary>
	/// The click sound depends on GameManager.Instance.sound, but playParticle plays its own sound
	/// either way. The character is stored only after the 2-second wait, just before scene 4 loads.
	/// Char2 to Char4 follow the same pattern with numbers 2 to 4.
	/// </summary>
	IEnumerator Char1btnUp() {
		if (GameManager.Instance.sound) {
			Btnclick.GetComponent<AudioSource> ().Play ();
		}
		playParticle ();
		yield return new WaitForSeconds(2);
		GameManager.Instance.i_SelectedCharacter = 1;
		Application.LoadLevel(4);
	}

	IEnumerator Char2btnUp() {
		
		if (GameManager.Instance.sound) {
			Btnclick.GetComponent<AudioSource> ().Play ();

		}
		
		playParticle ();
		yield return new WaitForSeconds(2);
		GameManager.Instance.i_SelectedCharacter = 2;
		Application.LoadLevel(4);
	}

	IEnumerator Char3btnUp() {
		
		if (GameManager.Instance.sound) {
			Btnclick.GetComponent<AudioSource> ().Play ();

		}
		
		playParticle ();
		yield return new WaitForSeconds(2);
		GameManager.Instance.i_SelectedCharacter = 3;
		Application.LoadLevel(4);
	}
	
	IEnumerator Char4btnUp() {
		
		if (GameManager.Instance.sound) {
			Btnclick.GetComponent<AudioSource> ().Play ();

		}
		
		playParticle ();
		yield return new WaitForSeconds(2);
		GameManager.Instance.i_SelectedCharacter = 4;
		Application.LoadLevel(4);
	}

	void backbtnUp() {
		if (GameManager.Instance.sound) {
			Btnclick.GetComponent<AudioSource> ().Play ();
			// in_game_sound is destroyed only when the sound flag is on.
			Destroy(GameObject.Find("in_game_sound"));

		}
		Application.LoadLevel(2);
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	void playParticle() {
		
		GameObject.Find ("sound_great").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("veg1").GetComponent<ParticleSystem>();
		// Sorting order 20 draws each particle burst above sprites with a lower order in the same
		// layer.
		GameObject.Find ("veg1").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg1").GetComponent<ParticleSystem> ().Play ();
		
		
		GameObject.Find ("veg2").GetComponent<ParticleSystem>();
		GameObject.Find ("veg2").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg2").GetComponent<ParticleSystem> ().Play ();
		
		
		GameObject.Find ("veg3").GetComponent<ParticleSystem>();
		GameObject.Find ("veg3").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg3").GetComponent<ParticleSystem> ().Play ();
	}
}

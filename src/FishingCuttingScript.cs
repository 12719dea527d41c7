/*
 * Runs a cutting step in which cabbage, coriander and onion are cut in turn. Start stores scene
 * objects in the GameManager singleton, hides the pans, cut pieces, knife, cloud and next button,
 * slides the cabbage tray in and shows an alert and an ad. Tapping an ingredient sets its flag,
 * puts it in the pan and shows the knife. Tapping the knife runs a 2 s cutting effect for the
 * flagged ingredient, swaps in its cut sprite and slides in the next tray. After the onion, the
 * next button appears.
 */
using UnityEngine;
using System.Collections;

public class FishingCuttingScript : MonoBehaviour {
	/// <summary>
	/// Each flag marks the ingredient now waiting for the knife; knife clears it at once, so each
	/// cut runs only once.
	/// </summary>
	private bool iscabbage;
	private bool isonion;
	private bool iscoriander;

	// Use this for initialization
	void Start () {
		// Default values are false
		iscabbage = false;
		isonion = false;
		iscoriander = false;
		// References
		GameManager.Instance.next = GameObject.Find ("nxtbtn");
		GameManager.Instance.cabbage_pan = GameObject.Find ("cabbage_pan");
		GameManager.Instance.onion_pan = GameObject.Find ("onion_pan");
		GameManager.Instance.coriander_inpan = GameObject.Find ("corrainder_pan");
		GameManager.Instance.cabbage_cut = GameObject.Find ("cabbage_cut");
		GameManager.Instance.onion_cut = GameObject.Find ("onion_cut");
		GameManager.Instance.coriander_cut = GameObject.Find ("corrainder_cut");
		GameManager.Instance.cloud = GameObject.Find ("cloud");
		GameManager.Instance.knife = GameObject.Find ("knife");
		GameManager.Instance.knife_cutting = GameObject.Find ("knife_cutting");

		//removing game objects from view
		GameManager.Instance.cabbage_pan.SetActive (false);
		GameManager.Instance.next.SetActive (false);
		GameManager.Instance.onion_pan.SetActive (false);
		GameManager.Instance.coriander_inpan.SetActive (false);
		GameManager.Instance.knife.SetActive (false);
		GameManager.Instance.knife_cutting.SetActive (false);
		GameManager.Instance.cloud.SetActive (false);
		GameManager.Instance.cabbage_cut.SetActive (false);
		GameManager.Instance.onion_cut.SetActive (false);
		GameManager.Instance.coriander_cut.SetActive (false);

		
		Utils.ZoomInOutModifier(GameObject.Find ("cabbage"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("onion"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("corriander"), 0.5f, 1.1f, 1.1f, 1.1f);

		// Only the cabbage tray is brought in at start. Each later tray is slid in by the previous
		// knife branch, which fixes the order: cabbage, coriander, onion.
		iTween.MoveTo(GameObject.Find("tray_cabbage"), iTween.Hash("x",-2.920487f, "speed", 5f, "time", 1f));

		GameManager.Instance.loadADObj();
		GameManager.Instance.obj.Call("showAlert");
		ConsoliAds.Instance.ShowAd(3);
	}

	void Update(){
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey(KeyCode.Escape)) {
				Application.LoadLevel(2);
			}
		}
	}

	void cabbage(){
		iscabbage = true;
		GameObject.Find ("tray_cabbage").SetActive (false);
		GameManager.Instance.cabbage_pan.SetActive (true);
		// The knife appears with a pulsing zoom as the cue for the next tap.
		GameManager.Instance.knife.SetActive(true); 
		Utils.ZoomInOutModifier(GameManager.Instance.knife, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	void corriander(){
		iscoriander = true;

		// The cut cabbage from the previous step moves to x = 10.83 as the coriander goes into the
		// pan.
		iTween.MoveTo(GameManager.Instance.cabbage_cut, iTween.Hash("x", 10.83f,"speed",5f,"time",1f));
		GameObject.Find ("tray_corriander").SetActive (false);
		GameManager.Instance.coriander_inpan.SetActive (true);
		GameManager.Instance.knife.SetActive(true); 
		Utils.ZoomInOutModifier(GameManager.Instance.knife, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	void onion(){
		isonion = true;
		iTween.MoveTo(GameManager.Instance.coriander_cut, iTween.Hash("x", 10.83f,"speed",5f,"time",1f));
		GameObject.Find ("tray_onion").SetActive (false);
		GameManager.Instance.onion_pan.SetActive (true);
		GameManager.Instance.knife.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.knife, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	/// <summary>
	/// Branches are checked in the order cabbage, coriander, onion, and only one runs per call. As
	/// an iterator, this must be started as a coroutine; it pauses 2 s between starting and ending
	/// the cut effects.
	/// </summary>
	IEnumerator knife(){
		if (iscabbage) {
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
			// Because the flag is cleared before the wait, a second knife tap during the 2 s finds
			// no flag and does nothing.
			iscabbage = false;
			GameManager.Instance.knife_cutting.SetActive(true);
			GameManager.Instance.cloud.SetActive(true);
			//Animations
			iTween.MoveFrom(GameManager.Instance.knife_cutting, iTween.Hash("y", 0.43f,"speed",5f,"time",1f,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
			GameManager.Instance.knife.SetActive(false); 

			yield return new WaitForSeconds (2f);
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
			GameManager.Instance.cabbage_pan.SetActive (false);
			GameManager.Instance.cabbage_cut.SetActive (true);
			GameManager.Instance.cloud.SetActive(false);
			GameManager.Instance.knife_cutting.SetActive(false);
			GameManager.Instance.knife.SetActive(false);  

			// Sliding the coriander tray to x = -2.920487 is what makes the next ingredient
			// reachable.
			iTween.MoveTo(GameObject.Find("tray_corriander"), iTween.Hash("x",-2.920487f, "speed", 5f, "time", 1f));

		}else if(iscoriander){
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
			iscoriander = false;
			GameManager.Instance.knife_cutting.SetActive(true);
			GameManager.Instance.cloud.SetActive(true);
			//Animations
			iTween.MoveFrom(GameManager.Instance.knife_cutting, iTween.Hash("y", -0.43f,"speed",5f,"time",1f,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
			GameManager.Instance.knife.SetActive(false); 

			yield return new WaitForSeconds (2f);
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
			GameManager.Instance.coriander_inpan.SetActive (false);
			GameManager.Instance.coriander_cut.SetActive (true);
			GameManager.Instance.cloud.SetActive(false);
			GameManager.Instance.knife_cutting.SetActive(false);
			GameManager.Instance.knife.SetActive(false);  

			iTween.MoveTo(GameObject.Find("tray_onion"), iTween.Hash("x",-2.920487f, "speed", 5f, "time", 1f));
		}else if(isonion){
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
			isonion = false;
			GameManager.Instance.knife_cutting.SetActive(true);
			GameManager.Instance.cloud.SetActive(true);
			//Animations
			iTween.MoveFrom(GameManager.Instance.knife_cutting, iTween.Hash("y", 0.43f,"speed",5f,"time",1f,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
			GameManager.Instance.knife.SetActive(false);  

			yield return new WaitForSeconds (2f);
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
			GameManager.Instance.onion_pan.SetActive (false);
			GameManager.Instance.onion_cut.SetActive (true);
			GameManager.Instance.cloud.SetActive(false);
			GameManager.Instance.knife_cutting.SetActive(false);
			GameManager.Instance.knife.SetActive(false);  
			// Only the onion branch, the last in the order, reveals the next button and plays the
			// success sound.
			GameManager.Instance.next.SetActive(true);
			Utils.ZoomInOutModifier(GameManager.Instance.next, 0.5f, 1.1f, 1.1f, 1.1f);
            GameObject.Find("sound_nicejob").GetComponent<AudioSource>().Play();
		}

	}

	void home(){
		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (2);
	}

	void next(){
		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		// next loads scene index 15, while Restore reloads 14.
		Application.LoadLevel (15);
	}
    void Restore() {
		Application.LoadLevel (14);
	}
}

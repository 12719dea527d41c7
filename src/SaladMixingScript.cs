/*
 * Runs a salad mixing step: cabbage, coriander, onion and lemon are each tapped into the bowl,
 * then one fork run blends them into the mixed salad. Start stores this scene's fork, second fork
 * and result sprite in GameManager's spoon, spoon2 and mixed fields. It also hides the pans, forks
 * and next button and shows an ad. Update shows the fork once all four flags are set, and while
 * inside_spoon is set it fades the mix in and the ingredients out. spoon waits 8 s, then hides the
 * ingredients, shows the mix fully opaque and reveals the next button.
 */
using UnityEngine;
using System.Collections;

public class SaladMixingScript : MonoBehaviour {
	private bool iscabbage;
	private bool isonion;
	private bool iscoriander;
	private bool islemon;
	private bool inside_spoon;
	private float alpha_increase;
	private float alpha_decrease;

	// Use this for initialization
	void Start () {
		inside_spoon = false;
		alpha_increase = 0;
		alpha_decrease = 1;

		iscabbage = false;
		isonion = false;
		iscoriander = false;
		islemon = false;
		GameManager.Instance.next = GameObject.Find ("nxtbtn");
		// The shared GameManager fields are reused with this scene's objects, so the fork is
		// stored in spoon and the salad result in mixed, replacing whatever an earlier scene left
		// there.
		GameManager.Instance.mixed = GameObject.Find ("salad_mixed");
		GameManager.Instance.cabbage_pan = GameObject.Find ("cabbage_pan");
		GameManager.Instance.lemon_pan = GameObject.Find ("lemon_pan");
		GameManager.Instance.onion_pan = GameObject.Find ("onion_pan");
		GameManager.Instance.coriander_inpan = GameObject.Find ("corriander_pan");
		GameManager.Instance.spoon = GameObject.Find ("fork");
		GameManager.Instance.spoon2 = GameObject.Find ("fork2");
		
		// The mix starts active but transparent, so Update can fade it in by alpha alone.
		GameManager.Instance.mixed.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);

		//removing game objects from view
		GameManager.Instance.lemon_pan.SetActive (false);
		GameManager.Instance.cabbage_pan.SetActive (false);
		GameManager.Instance.onion_pan.SetActive (false);
		GameManager.Instance.coriander_inpan.SetActive (false);
		GameManager.Instance.spoon.SetActive (false);
		GameManager.Instance.spoon2.SetActive (false);
		GameManager.Instance.next.SetActive (false);

		
		Utils.ZoomInOutModifier(GameObject.Find ("cabbage"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("onion"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("corriander"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("lemon"), 0.5f, 1.1f, 1.1f, 1.1f);
        ConsoliAds.Instance.ShowAd (3);
	}

	void Update(){
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey(KeyCode.Escape)) {
				Application.LoadLevel(2);
			}
		}
		// Alpha moves 0.0015 per frame with no reset here, so it stops just past 1 and the sprites
		// keep their last alpha. In the 8 s wait at 60 fps it reaches about 0.72; the end of spoon
		// then sets the final look directly.
		if (inside_spoon) {
			if (alpha_increase <= 1f) {
				alpha_increase += 0.0015f;
				alpha_decrease -= 0.0015f;
				GameManager.Instance.mixed.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_increase);
				GameManager.Instance.onion_pan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.coriander_inpan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.lemon_pan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.cabbage_pan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_decrease);
			}
		}
		//Spoon creation after all are inside pan.
		if (iscabbage && iscoriander && isonion && islemon) {
			iscabbage = false; // Call Only Once respectively
			GameManager.Instance.spoon.SetActive (true);
			Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f, 1.1f, 1.1f, 1.1f);
		}
	}

	void cabbage(){
		iscabbage = true;
		GameManager.Instance.cabbage_pan.SetActive (true);
		GameObject.Find ("tray_cabbage").SetActive (false);
	}
	void corriander(){
		iscoriander = true;
		GameManager.Instance.coriander_inpan.SetActive (true);
		GameObject.Find ("tray_corriander").SetActive (false);
	}
	void onion(){
		isonion = true;
		GameManager.Instance.onion_pan.SetActive (true);
		GameObject.Find ("tray_onion").SetActive (false);
	}
	void lemon(){
		// islemon is the fourth flag Update waits on before showing the fork.
		islemon = true;
		GameManager.Instance.lemon_pan.SetActive(true);

		tk2dSpriteAnimator lemonAnim = (tk2dSpriteAnimator)GameObject.Find ("lemon_anim").GetComponent<tk2dSpriteAnimator>();
		lemonAnim.Play();

		GameObject.Find ("tray_lemon").SetActive (false);
	}

	/// <summary>
	/// Hiding the fork first keeps it from being tapped again during the 8 s wait. As an iterator,
	/// this must be started as a coroutine to run at all.
	/// </summary>
	IEnumerator spoon(){
		inside_spoon = true;

		GameManager.Instance.spoon.SetActive (false);
		//Animation 
		iTween.RotateTo(GameManager.Instance.lemon_pan, iTween.Hash("z", 200f,"loopType", iTween.LoopType.loop, "speed", 10f));
		iTween.RotateTo(GameManager.Instance.coriander_inpan, iTween.Hash("z",200f,"loopType", iTween.LoopType.loop, "speed", 10f));
		iTween.RotateTo(GameManager.Instance.onion_pan, iTween.Hash("z", 200f,"loopType", iTween.LoopType.loop, "speed", 10f));
		iTween.RotateTo(GameManager.Instance.cabbage_pan, iTween.Hash("z",200f,"loopType", iTween.LoopType.loop, "speed", 10f));
		
		GameManager.Instance.spoon2.SetActive (true);
		// Here spoon2 is fork2: it moves from y = -0.5124139 to its set position and pingPongs
		// until it is hidden.
		iTween.MoveFrom(GameManager.Instance.spoon2, iTween.Hash("y", -0.5124139f,"speed",1f,"time",2f,"loopType",iTween.LoopType.pingPong));
		
		yield return new WaitForSeconds (8f);

		playTacos();
		// Clearing the flag stops Update from writing alphas to the pan sprites that are hidden
		// next.
		inside_spoon = false;

		GameManager.Instance.spoon2.SetActive (false);
		GameManager.Instance.coriander_inpan.SetActive (false);
		GameManager.Instance.onion_pan.SetActive (false);
		GameManager.Instance.cabbage_pan.SetActive (false);
		GameManager.Instance.lemon_pan.SetActive (false);
		GameManager.Instance.mixed.SetActive (true);
		
		GameManager.Instance.next.SetActive (true);
		Utils.ZoomInOutModifier(GameManager.Instance.next, 0.5f, 1.1f, 1.1f, 1.1f);
		// Full alpha is set explicitly because the per-frame fade usually stops short of 1 within
		// the wait.
		GameManager.Instance.mixed.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

        GameObject.Find("sound_nicejob").GetComponent<AudioSource>().Play();
	}

	void home(){
		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (2);
	}

	void next(){
		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		// next loads scene index 16 and Restore reloads 15; on either load, Start resets every
		// field again.
		Application.LoadLevel (16);
	}

	void playTacos() {
		GameObject.Find("tacos").GetComponent<ParticleSystem>();
		GameObject.Find("tacos").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("tacos").GetComponent<ParticleSystem>().Play();
	}

	void Restore(){
		Application.LoadLevel (15);
	}

}

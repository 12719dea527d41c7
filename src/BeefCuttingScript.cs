/*
 * Runs a three-step ingredient preparation scene: beef and lettuce are each cut with the knife,
 * then cheese is shredded, and the next button appears after that. Start caches the scene objects
 * in the GameManager singleton, hides most of them and slides the beef tray in. The ingredient
 * methods set a flag and show a pan. knife() reads those flags to decide which cut to animate.
 * Each finished cut slides the next tray into place, so the steps run in the order beef, lettuce,
 * cheese.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BeefCuttingScript : MonoBehaviour {
	
	bool isbeef,ischeese ,islettuce;

	// Use this for initialization
	void Start () {
		
		// GameObject.Find returns only active objects, so every reference is cached here before
		// the SetActive(false) calls below. Later steps reach the hidden objects only through
		// these cached GameManager fields.
		GameManager.Instance.next =  GameObject.Find("nxtbtn");
		GameManager.Instance.beef_pan =  GameObject.Find("beef_pan"); 
		GameManager.Instance.cheese_pan =  GameObject.Find("cheese_pan");
		GameManager.Instance.lettuce_pan =  GameObject.Find("lettuce_pan");
		
		GameManager.Instance.shredder =  GameObject.Find("shredder");
		GameManager.Instance.beef_cut =  GameObject.Find("beef_cut"); 
		GameManager.Instance.cheese_cut =  GameObject.Find("cheese_cut");
		GameManager.Instance.lettuce_cut =  GameObject.Find("lettuce_cut");
		
		
		GameManager.Instance.beef_pan =  GameObject.Find("beef_pan"); 
		GameManager.Instance.cheese_pan =  GameObject.Find("cheese_pan");
		GameManager.Instance.lettuce_pan =  GameObject.Find("lettuce_pan");
		GameManager.Instance.knife_cutting =  GameObject.Find("knife_cutting");
		GameManager.Instance.knife =  GameObject.Find("knife");
		GameManager.Instance.cloud =  GameObject.Find("cloud");
		
		
		// The cheese pan is not in this list, so it stays visible. Everything else listed stays
		// hidden until a step reveals it.
		GameManager.Instance.beef_cut.SetActive(false);
		GameManager.Instance.cheese_cut.SetActive(false);
		GameManager.Instance.lettuce_cut.SetActive(false);
		GameManager.Instance.shredder.SetActive(false);
		GameManager.Instance.beef_pan.SetActive(false);
		GameManager.Instance.lettuce_pan.SetActive(false);
		GameManager.Instance.knife_cutting.SetActive(false);
		GameManager.Instance.knife.SetActive(false);
		GameManager.Instance.cloud.SetActive(false);
		GameManager.Instance.next.SetActive(false);
		
		// The same Utils.ZoomInOutModifier call is later applied to the knife and the next button
		// when they appear.
		Utils.ZoomInOutModifier (GameObject.Find ("beef"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("lettuce"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier (GameObject.Find ("cheese"), 0.5f, 1.1f, 1.1f, 1.1f);
		
		//---iTween........
		
		iTween.MoveTo (GameObject.Find ("tray_beef"),iTween.Hash ("x", -2.920487f,"speed",5f,"time",1f));
		
		
		// GameManager prepares its obj through loadADObj before "showAlert" is called on it. Ad
		// placement 3 is then requested from the ad service.
		GameManager.Instance.loadADObj ();
		GameManager.Instance.obj.Call ("showAlert");
		ConsoliAds.Instance.ShowAd(3);
	}

	void Update() {
		// GetKey stays true on every frame the key is held, so the scene 2 load is requested on
		// each of those frames.
		if (Application.platform==RuntimePlatform.Android) {
			
			if (Input.GetKey (KeyCode.Escape)) {
				Application.LoadLevel(2);
				
				
			}
		}
	}
	
	/// <summary>
	/// Only arms the beef cut. The cutting animation and the swap to beef_cut happen when knife()
	/// runs and finds isbeef set.
	/// </summary>
	void beef() {
		
		isbeef = true;
		GameObject.Find ("tray_beef").SetActive(false);
		GameManager.Instance.beef_pan.SetActive(true);
		GameManager.Instance.knife.SetActive(true);
		Utils.ZoomInOutModifier (GameManager.Instance.knife, 0.5f, 1.1f, 1.1f, 1.1f);
		

	}
	
	
	/// <summary>
	/// Unlike beef and lettuce, cheese needs no knife step. It moves the finished lettuce off to x
	/// 10.83, runs the shredder for 2 seconds, then shows the result, plays the praise sound and
	/// reveals the pulsing next button.
	/// </summary>
	IEnumerator cheese() {
		
		ischeese = true;
		
		iTween.MoveTo (GameManager.Instance.lettuce_cut,iTween.Hash ("x", 10.83f,"speed",5f,"time",1f));

		
		GameObject.Find ("tray_cheese").SetActive(false);
		GameManager.Instance.shredder.SetActive(true);

		// With pingPong looping, cheese_anim keeps bobbing between y 0.4137183 and its placed
		// position.
		iTween.MoveFrom (GameObject.Find ("cheese_anim"),iTween.Hash ("y",0.4137183f ,"speed",2f,"time",1f,"loopType",iTween.LoopType.pingPong));

		GameObject.Find ("cheese_anim").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("cheese_pan").GetComponent<tk2dSpriteAnimator> ().Play ();
		yield return new WaitForSeconds(2);
		GameManager.Instance.shredder.SetActive(false);
		GameManager.Instance.cheese_cut.SetActive(true);


		GameObject.Find ("sound_nicejob").GetComponent<AudioSource> ().Play ();
		GameManager.Instance.next.SetActive(true);
		Utils.ZoomInOutModifier (GameManager.Instance.next, 0.5f, 1.1f, 1.1f, 1.1f);

	}
	
	void lettuce() {
		
		islettuce = true;

		// Moves the finished beef to x 10.83 so the lettuce pan has the board to itself.
		iTween.MoveTo (GameManager.Instance.beef_cut,iTween.Hash ("x", 10.83f,"speed",5f,"time",1f));
		
		GameObject.Find ("tray_lettuce").SetActive(false);
		GameManager.Instance.lettuce_pan.SetActive(true);
		GameManager.Instance.knife.SetActive(true);
		Utils.ZoomInOutModifier (GameManager.Instance.knife, 0.5f, 1.1f, 1.1f, 1.1f);


	}

	

	/// <summary>
	/// isbeef is checked before islettuce, so beef is cut first if both are set, and nothing
	/// happens if neither is. Each flag is cleared before the 2-second wait, so another call during
	/// the wait cannot repeat the same cut.
	/// </summary>
	IEnumerator knife() {


		if (isbeef==true) {
			isbeef = false;

			GameManager.Instance.knife_cutting.SetActive (true);
			GameManager.Instance.cloud.SetActive (true);
			GameObject.Find ("sound_knife").GetComponent<AudioSource> ().Play ();
			iTween.MoveFrom (GameManager.Instance.knife_cutting,iTween.Hash ("y",0.43f,"speed",5f,"time",1f,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator> ().Play ();

			// The static knife hides while knife_cutting animates in its place, then both are
			// hidden after the wait.
			GameManager.Instance.knife.SetActive(false);

			yield return new WaitForSeconds(2);

			GameObject.Find ("sound_knife").GetComponent<AudioSource> ().Stop ();
			GameManager.Instance.beef_pan.SetActive (false);
			GameManager.Instance.beef_cut.SetActive (true);
			
			GameManager.Instance.cloud.SetActive (false);
			GameManager.Instance.knife_cutting.SetActive (false);
			GameManager.Instance.knife.SetActive (false);

			
			// Finishing the beef is what brings the lettuce tray in, which chains the steps.
			iTween.MoveTo (GameObject.Find ("tray_lettuce"),iTween.Hash ("x", -2.920487f,"speed",5f,"time",1f));


		} else if (islettuce == true) {

			islettuce = false;
			
			GameObject.Find ("sound_knife").GetComponent<AudioSource> ().Play ();

			GameManager.Instance.knife_cutting.SetActive (true);
			GameManager.Instance.cloud.SetActive (true);

			iTween.MoveFrom (GameManager.Instance.knife_cutting,iTween.Hash ("y",-0.43f,"speed",5f,"time",1f,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator> ().Play ();

			GameManager.Instance.knife.SetActive(false);

			yield return new WaitForSeconds(2);
			
			GameObject.Find ("sound_knife").GetComponent<AudioSource> ().Stop ();
			
			GameManager.Instance.lettuce_pan.SetActive (false);
			GameManager.Instance.lettuce_cut.SetActive (true);
			GameManager.Instance.cloud.SetActive (false);
			GameManager.Instance.knife_cutting.SetActive (false);
			GameManager.Instance.knife.SetActive (false);

			
			// Finishing the lettuce brings in the cheese tray for cheese().
			iTween.MoveTo (GameObject.Find ("tray_cheese"),iTween.Hash ("x", -2.920487f,"speed",5f,"time",1f));

		}
		

			
	}
	
	void home() {
		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel(2);
	}

	/// <summary>
	/// The next button loads scene 9, and home loads scene 2.
	/// </summary>
	void next() {

		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		
		Application.LoadLevel(9);
	}

	void Restore() {
		Application.LoadLevel(8);
	}
}

/*
 * Runs a two-stage marinating step in one scene. Start stores scene objects in the shared
 * GameManager singleton, then hides the pan contents, spoons and next button and makes both mixed
 * sprites transparent. Tapping chilli, oregano and garlic puts each into the pan. Once all three
 * are in, Update shows the spoon and sets ispoon1, and the first spoon run blends them into mixed
 * and slides the fish tray in. fish then sets ispoon2, and the second run blends into mixed2 and
 * reveals the next button, while Update drives the cross-fades whenever an inside_spoon flag is
 * set.
 */
using UnityEngine;
using System.Collections;

public class FishMarinatingScript : MonoBehaviour {
	private bool ischilli;
	private bool isoregano;
    private bool isgarlic;
	/// <summary>
	/// ispoon1 and ispoon2 choose which stage the next spoon run performs. Each is set by the step
	/// that readies its stage and cleared as soon as that run starts.
	/// </summary>
	private bool ispoon1;
	private bool ispoon2;
	/// <summary>
	/// These are set only during a spoon run's wait, so Update fades sprites. inside_spoon is
	/// checked first, so if both were set only the first stage would fade.
	/// </summary>
	private bool inside_spoon;
	private bool inside_spoon2;
	/// <summary>
	/// Update steps these fade values in opposite directions: alpha_increase rises from 0 while
	/// alpha_decrease falls from 1, so the two sum to 1 until they are reset.
	/// </summary>
	private float alpha_increase;
	private float alpha_decrease;

	// Use this for initialization
	void Start () {
		inside_spoon = false;
		inside_spoon2 = false;
		alpha_increase = 0;
		alpha_decrease = 1;
		ischilli = false;
		isoregano = false;
		isgarlic = false;
		ispoon1 = false;
		ispoon2 = false;
		
		// GameObject.Find returns only active objects, so these references are taken before the
		// SetActive(false) calls below. Later methods reach the hidden objects only through these
		// GameManager fields.
		GameManager.Instance.spoon = GameObject.Find ("spoon");
		GameManager.Instance.spoon2 = GameObject.Find ("spoon2");
		GameManager.Instance.next = GameObject.Find ("nxtbtn");
		GameManager.Instance.oregano_pan = GameObject.Find ("oregano_pan");
		GameManager.Instance.garlic_inpan = GameObject.Find ("garlic_pan");
		GameManager.Instance.chilli_pan = GameObject.Find ("chilli_pan");
		GameManager.Instance.fish_pan = GameObject.Find ("fish_pan");
		GameManager.Instance.mixed = GameObject.Find ("mixed");
		GameManager.Instance.mixed2 = GameObject.Find ("mixed2");

		
		//removing form view
		GameManager.Instance.next.SetActive (false);

		GameManager.Instance.fish_pan.SetActive (false);
		GameManager.Instance.oregano_pan.SetActive (false);
		GameManager.Instance.garlic_inpan.SetActive (false);
		GameManager.Instance.chilli_pan.SetActive (false);
		// The mixed sprites stay active but fully transparent, so Update can fade them in by
		// changing alpha alone.
		GameManager.Instance.mixed.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		GameManager.Instance.mixed2.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);

		
		GameManager.Instance.spoon.SetActive (false);
		GameManager.Instance.spoon2.SetActive (false);

		Utils.ZoomInOutModifier(GameObject.Find ("chilli"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("garlic"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("oregano"), 0.5f, 1.1f, 1.1f, 1.1f);
	}

	void Update(){
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey(KeyCode.Escape)) {
				Application.LoadLevel(2);
			}
		}
		// The fade advances per frame, not per second. At 0.0015 a frame, reaching 1 takes 667
		// frames, so in the 4 s spoon wait at 60 fps alpha_increase reaches about 0.36. If it
		// passes 1 while the flag is still set, both values restart at 0 and 1.
		if (inside_spoon) {
			if (alpha_increase <= 1f) {
				alpha_increase += 0.0015f;
				alpha_decrease -= 0.0015f;

				GameManager.Instance.mixed.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_increase);
				GameManager.Instance.oregano_pan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.garlic_inpan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.chilli_pan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_decrease);
				
			}else{
				alpha_increase = 0f;
				alpha_decrease = 1f;
			}
		}else if(inside_spoon2){
			if (alpha_increase <= 1f) {
				alpha_increase += 0.0015f;
				alpha_decrease -= 0.0015f;
				
				GameManager.Instance.mixed2.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_increase);
				GameManager.Instance.mixed.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_decrease);
			}else{
				alpha_increase = 0f;
				alpha_decrease = 1f;
			}
		}
		// Clearing ischilli makes this block run once; the other two flags stay true, but the
		// condition fails from then on.
		if (ischilli && isoregano && isgarlic) {
			ischilli = false;
			GameManager.Instance.spoon.SetActive (true);
			Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f,1.1f, 1.1f, 1.1f);
			ispoon1 = true;
		}
	}

	void chilli(){
		ischilli = true;
		// Find sees only active objects, so the tray ingredient must still be shown when this
		// runs. It is hidden here and its pan copy is shown instead.
		GameObject.Find ("chilli").SetActive (false);
		GameManager.Instance.chilli_pan.SetActive (true);
	}
	void oregano(){
		isoregano = true;
		GameObject.Find ("oregano").SetActive (false);
		GameManager.Instance.oregano_pan.SetActive (true);
	}
	void garlic(){
		isgarlic = true;
		GameObject.Find ("garlic").SetActive (false);
		GameManager.Instance.garlic_inpan.SetActive (true);
	}

	/// <summary>
	/// As an iterator, this does nothing unless it is started as a coroutine; its body pauses at
	/// the 4 s wait and resumes on a later frame. Both flags are cleared before the wait, so a tap
	/// during it finds no stage ready.
	/// </summary>
	IEnumerator spoon(){
		if (ispoon1) {
			ispoon1=false;
			inside_spoon = true;
			GameManager.Instance.spoon.SetActive (false);
			//Animations
			iTween.RotateTo(GameManager.Instance.oregano_pan, iTween.Hash("z", 200f,"loopType", iTween.LoopType.loop, "speed", 10f));
			iTween.RotateTo(GameManager.Instance.garlic_inpan, iTween.Hash("z", 200f,"loopType", iTween.LoopType.loop, "speed", 10f));
			iTween.RotateTo(GameManager.Instance.chilli_pan, iTween.Hash("z", 200f,"loopType", iTween.LoopType.loop, "speed", 10f));
			
			GameManager.Instance.spoon2.SetActive (true);
			// MoveFrom places spoon2 at y = -0.5124139 and moves it to its set position, and
			// pingPong repeats the motion until spoon2 is hidden.
			iTween.MoveFrom(GameManager.Instance.spoon2, iTween.Hash("y", -0.5124139f,"speed",2f,"time",2f,"loopType",iTween.LoopType.pingPong));
			yield return new WaitForSeconds (4f);
			playTacos();
			GameObject.Find("sound_nicejob").GetComponent<AudioSource>().Play();
			// Resetting the alphas prepares them for the second stage's fade. The pan sprites are
			// then forced fully transparent whatever the fade reached, while mixed keeps its faded
			// alpha.
			alpha_increase = 0; alpha_decrease = 1;
			inside_spoon = false;

			GameManager.Instance.spoon2.SetActive (false);
			GameManager.Instance.mixed.SetActive (true);
			GameManager.Instance.oregano_pan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			GameManager.Instance.garlic_inpan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			GameManager.Instance.chilli_pan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);

			// Sliding the fish tray to x = -2.920487 brings in the ingredient for stage two;
			// tapping it leads to fish.
			iTween.MoveTo(GameObject.Find("tray_fish"), iTween.Hash("x",-2.920487f, "speed", 5f, "time", 1f));
		}else if (ispoon2){
			inside_spoon2 = true;
			ispoon2 = false;
			// This hides the spoon that fish showed; spoon2 then plays the stirring motion in its
			// place.
			GameManager.Instance.spoon.SetActive(false);
			// Anims.
			iTween.RotateTo(GameManager.Instance.mixed, iTween.Hash("z", 200f,"loopType", iTween.LoopType.loop, "speed", 10f));
			
			GameManager.Instance.spoon2.SetActive(true);
			iTween.MoveFrom(GameManager.Instance.spoon2, iTween.Hash("y", -0.5124139f,"speed",2f,"time",2f,"loopType",iTween.LoopType.pingPong));
			yield return new WaitForSeconds (4f);
			playTacos();
			alpha_increase = 0; alpha_decrease = 1;
			inside_spoon2 = false;
			
			GameManager.Instance.spoon2.SetActive (false);
			// After this fade, mixed stays active but is set to alpha 0, so only mixed2 shows the
			// result, at whatever alpha its fade reached.
			GameManager.Instance.mixed.SetActive (true);
			GameManager.Instance.mixed.transform.GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
			GameObject.Find("sound_nicejob").GetComponent<AudioSource>().Play();
			
			GameManager.Instance.next.SetActive (true);
			Utils.ZoomInOutModifier(GameManager.Instance.next, 0.5f, 1.1f, 1.1f, 1.1f);
		}
	}

	void home(){
		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (2);
	}

	void fish(){
		// Setting ispoon2 here is what routes the next spoon run to the second stage.
		ispoon2 = true;
		GameManager.Instance.fish_pan.SetActive (true);
		GameObject.Find ("tray_fish").SetActive (false);
		GameManager.Instance.spoon.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	void next(){
		GameObject.Find ("btnpress").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel(17);
	}

    void playTacos() {
        GameObject.Find("tacos").GetComponent<ParticleSystem>();
        // A sortingOrder of 50 draws the particle effect above renderers with lower orders in the
        // same sorting layer.
        GameObject.Find("tacos").GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("tacos").GetComponent<ParticleSystem>().Play();
	}

	void Restore(){
		// Reloading scene index 16 resets all state, since Start reinitialises every field.
		Application.LoadLevel (16);
	}

}

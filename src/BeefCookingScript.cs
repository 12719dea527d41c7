/*
 * Runs a step-by-step beef cooking scene. Start stores scene objects on GameManager.Instance,
 * hides the in-pan layers or makes them transparent, and calls Utils.ZoomInOutModifier on the
 * props. Each handler ends its step by sliding the next prop into view, in the order stove, oil,
 * beef tray, soya, lime, chilli, salt, red tray, then spoon. The oil, soya and lime coroutines
 * only set flags, and Update acts on those flags to reveal pan layers and bring in the next prop.
 * The spoon coroutine stirs for five seconds, cross-fades the raw layers into beef2_pan, then
 * shows the next button.
 */
using UnityEngine;
using System.Collections;

public class BeefCookingScript : MonoBehaviour 
{

	/// <summary>
	/// Set by oil(). While it is true, Update fades in oil_pan, and Update clears it once that fade
	/// passes full alpha.
	/// </summary>
	bool isoil;	
	/// <summary>
	/// Set three seconds after soya() starts. Update handles it in a single frame and clears it.
	/// </summary>
	bool issoya;
	/// <summary>
	/// Set three seconds after lime() starts. Update handles it in a single frame and clears it.
	/// </summary>
	bool islime;
	bool isbeef1;
	bool ischicken2;
	/// <summary>
	/// True only during the five-second stir in spoon(). While it is true, Update runs the
	/// cross-fade.
	/// </summary>
	bool inside_spoon;

	/// <summary>
	/// One fade counter used twice: first for the oil_pan fade-in, then, after Update resets it to
	/// 0, for the beef2_pan fade-in while stirring.
	/// </summary>
	float alpha_increase;
	/// <summary>
	/// Fades the raw pan layers out while stirring. It starts at 1 and is never reset, so it only
	/// ever counts down.
	/// </summary>
	float alpha_decrease;
	// Use this for initialization
	
	void Start () 
	{
		inside_spoon=false;
		alpha_increase=0.0f;
		alpha_decrease=1.0f;
		isoil=false;
		islime=false;
		issoya=false;
		
		GameManager.Instance.next = GameObject.Find("nxtbtn");
		GameManager.Instance.oil_pan = GameObject.Find("oil_pan");	
		GameManager.Instance.salt_pan = GameObject.Find("salt_pan");	
		GameManager.Instance.red_pan = GameObject.Find("red_pan");
		GameManager.Instance.chilli_pan = GameObject.Find("chilli_pan");
		GameManager.Instance.beef_pan = GameObject.Find("beef_pan");
		GameManager.Instance.beef2_pan = GameObject.Find("beef2_pan");
		GameManager.Instance.lime_pan = GameObject.Find("lime_pan");
		GameManager.Instance.soya_pan = GameObject.Find("soya_pan");
		GameManager.Instance.spoon = GameObject.Find("spoon");
		GameManager.Instance.spoon2 = GameObject.Find("spoon2");

		GameManager.Instance.salt_pan.SetActive(false);
		GameManager.Instance.red_pan.SetActive(false);
		GameManager.Instance.chilli_pan.SetActive(false);
		GameManager.Instance.beef_pan.SetActive(false);
		// oil_pan and beef2_pan stay active but fully transparent, so Update can reveal them by
		// raising alpha alone.
		GameManager.Instance.oil_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		GameManager.Instance.beef2_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		GameManager.Instance.lime_pan.SetActive(false);
		GameManager.Instance.soya_pan.SetActive(false);
		GameManager.Instance.spoon.SetActive(false);
		GameManager.Instance.spoon2.SetActive(false);
		GameManager.Instance.next.SetActive(false);

		Utils.ZoomInOutModifier(GameObject.Find("beef"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("tray_chilli"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("tray_salt"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("tray_red"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("soya"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("oil"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("lime"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("stove"), 0.5f, 1.1f, 1.1f, 1.1f);
	}
	//-------------------------button click---------------------------------//
	void stovebtn ()
	{
		GameObject.Find("sound_heat").GetComponent<AudioSource> ().Play ();
		iTween.RotateTo(GameObject.Find("stove"),iTween.Hash("z",-91.35284f,"speed",10f));
		Utils.ZoomInOutModifier(GameObject.Find("fire"), 0.5f, 1.1f, 1.1f, 1.1f);
		// Removing the tk2dButton means the stove cannot be pressed again, so the chain cannot
		// restart.
		Destroy(GameObject.Find("stove").GetComponent<tk2dButton>());
		Destroy(GameObject.Find("stove").GetComponent<iTween>());
		// Brings the oil bottle into reach. Every later step brings in its successor with a
		// similar MoveTo.
		iTween.MoveTo(GameObject.Find("oil"),iTween.Hash("x",-2.777096f,"speed",5f,"time",1f));
		}
	IEnumerator oil ()
	{
		
		iTween.RotateTo(GameObject.Find("oil"),iTween.Hash("z",-93.06374f,"speed",15f));
		Destroy(GameObject.Find("oil").GetComponent<tk2dButton>());
		Destroy(GameObject.Find("oil").GetComponent<iTween>());
		GameObject.Find("sound_drop").GetComponent<AudioSource> ().Play ();
		GameObject.Find("oil_drop").GetComponent<ParticleSystem>();
		GameObject.Find("oil_drop").GetComponent<Renderer>().sortingOrder=4;
		GameObject.Find("oil_drop").GetComponent<ParticleSystem>().Play();

		// Passes the oil_pan fade to Update. The bottle stays visible until that fade completes.
		isoil=true;

		// The sound stops after 3 s, whether or not Update has finished the fade by then.
		yield return new WaitForSeconds(3);
		GameObject.Find("sound_drop").GetComponent<AudioSource> ().Stop ();
	}
	void beef ()
	{
		GameObject.Find("tray_beef").SetActive(false);
		GameManager.Instance.beef_pan.SetActive(true);
		// Beef is in the pan, so the soya bottle slides in next.
		iTween.MoveTo(GameObject.Find("soya"),iTween.Hash("x",-3.24f,"speed",4f,"time",1f));
		}
	void chilli ()
	{
		GameObject.Find("tray_chilli").SetActive(false);
		GameManager.Instance.chilli_pan.SetActive(true);
		// Chilli is in, so the salt tray comes next.
		iTween.MoveTo(GameObject.Find("tray_salt"),iTween.Hash("x",-3.24f,"speed",4f,"time",1f));
		}
	void salt ()
	{
		GameObject.Find("tray_salt").SetActive(false);
		GameManager.Instance.salt_pan.SetActive(true);
		// Salt is in, so the red tray comes next.
		iTween.MoveTo(GameObject.Find("tray_red"),iTween.Hash("x",-3.24f,"speed",4f,"time",1f));
	}
	void red ()
	{
		GameObject.Find("tray_red").SetActive(false);
		GameManager.Instance.red_pan.SetActive(true);
		// Red is the last ingredient, so the spoon appears and spoon() becomes the next step.
		GameManager.Instance.spoon.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	void Update()
	{
		// Escape on Android loads scene 2, the same scene home() loads.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				Application.LoadLevel(2);
			}
		}

		// Each frame adds 0.005, so a fade starting at 0 stops after 201 frames (0.005 × 201 =
		// 1.005 > 1). At 60 fps that is about 3.4 s, within the five-second stir. The fade is
		// counted per frame, so its duration depends on frame rate.
		if (inside_spoon&&alpha_increase<=1.0f) 
		{
			alpha_increase+=0.00500f;
			alpha_decrease-=0.00500f;
			GameManager.Instance.beef2_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,alpha_increase);	
			GameManager.Instance.salt_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,alpha_decrease);	
			GameManager.Instance.soya_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,alpha_decrease);	
			GameManager.Instance.chilli_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,alpha_decrease);	
			GameManager.Instance.red_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,alpha_decrease);	
			GameManager.Instance.lime_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,alpha_decrease);	
			GameManager.Instance.beef_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,alpha_decrease);	
		}
		if(isoil)
		{
			// Same per-frame step as the cross-fade: about 201 frames from 0 to just over 1.
			if( alpha_increase<=1.0f)
			{
				alpha_increase+=0.00500f;
				GameManager.Instance.oil_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,alpha_increase);	
				
			}
			else
			{
				isoil=false;
				// Resetting to 0 lets the later spoon cross-fade start from transparent. Without
				// it, alpha_increase would already be above 1, the check on inside_spoon would
				// fail, and beef2_pan would never fade in.
				alpha_increase=0.0f;
				GameObject.Find("oil_particle").GetComponent<ParticleSystem>();
				GameObject.Find("oil_particle").GetComponent<Renderer>().sortingOrder=4;
				GameObject.Find("oil_particle").GetComponent<ParticleSystem>().Play();
				GameManager.Instance.oil_pan.SetActive(true);
				iTween.MoveTo(GameObject.Find("tray_beef"),iTween.Hash("x",-3.24f,"speed",4f,"time",1f));
				// The oil bottle is hidden only after the fade ends, and the beef tray is brought
				// in at the same moment.
				GameObject.Find("oil").SetActive(false);
			}
		}
		if(issoya)
		{
			// Clearing the flag first makes this block run once per pour.
			issoya=false;
			GameManager.Instance.soya_pan.SetActive(true);
			iTween.MoveTo(GameObject.Find("lime"),iTween.Hash("x",-3.24f,"speed",4f,"time",1f));
			// The bottle is hidden after lime has been sent in as the next step.
			GameObject.Find("soya").SetActive(false);
		}
		if(islime)
		{
			islime=false;
			// The lime layer appears in the pan, and the chilli tray follows.
			GameManager.Instance.lime_pan.SetActive(true);
			iTween.MoveTo(GameObject.Find("tray_chilli"),iTween.Hash("x",-3.24f,"speed",4f,"time",1f));
			GameObject.Find("lime").SetActive(false);
		}

	}


	IEnumerator soya ()
	{
		iTween.RotateTo(GameObject.Find("soya"),iTween.Hash("z",-70.06374f,"speed",15f));
		Destroy(GameObject.Find("soya").GetComponent<tk2dButton>());
		Destroy(GameObject.Find("soya").GetComponent<iTween>());
		GameObject.Find("sound_drop").GetComponent<AudioSource> ().Play ();
		GameObject.Find("soya_drop").GetComponent<ParticleSystem>();
		GameObject.Find("soya_drop").GetComponent<Renderer>().sortingOrder=4;
		GameObject.Find("soya_drop").GetComponent<ParticleSystem>().Play();
	

		yield return new WaitForSeconds(3);
		// The flag is raised only after the 3 s pour, so the soya layer appears when the pour
		// finishes.
		issoya=true;
		GameObject.Find("sound_drop").GetComponent<AudioSource> ().Stop ();
	}

	IEnumerator lime ()
	{
		iTween.RotateTo(GameObject.Find("lime"),iTween.Hash("z",-70.06374f,"speed",15f));
		Destroy(GameObject.Find("lime").GetComponent<tk2dButton>());
		Destroy(GameObject.Find("lime").GetComponent<iTween>());
		GameObject.Find("lime_drop").GetComponent<ParticleSystem>();
		GameObject.Find("lime_drop").GetComponent<Renderer>().sortingOrder=4;
		GameObject.Find("lime_drop").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sound_drop").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(3);
		// As with soya, the lime layer appears only after the 3 s pour.
		islime=true;
		GameObject.Find("sound_drop").GetComponent<AudioSource> ().Stop ();
	}
    IEnumerator spoon()
	{
		// Starts the Update cross-fade. alpha_increase is at 0 here because of the reset after the
		// oil fade.
		inside_spoon=true;
		GameManager.Instance.spoon.SetActive(false);
		// Each raw layer spins in a continuous loop to show stirring.
		iTween.RotateTo(GameManager.Instance.beef_pan,iTween.Hash("z",200f,"loopType",iTween.LoopType.loop,"speed",10f));
		iTween.RotateTo(GameManager.Instance.chilli_pan,iTween.Hash("z",200f,"loopType",iTween.LoopType.loop,"speed",10f));
		iTween.RotateTo(GameManager.Instance.lime_pan,iTween.Hash("z",200f,"loopType",iTween.LoopType.loop,"speed",10f));
		iTween.RotateTo(GameManager.Instance.red_pan,iTween.Hash("z",200f,"loopType",iTween.LoopType.loop,"speed",10f));
		iTween.RotateTo(GameManager.Instance.soya_pan,iTween.Hash("z",200f,"loopType",iTween.LoopType.loop,"speed",10f));
		iTween.RotateTo(GameManager.Instance.salt_pan,iTween.Hash("z",200f,"loopType",iTween.LoopType.loop,"speed",10f));
		GameManager.Instance.spoon2.SetActive(true);
	// spoon2 moves back and forth from the lower y position in a ping-pong loop during the stir.
	iTween.MoveFrom(GameManager.Instance.spoon2, iTween.Hash("y", -0.5124139f,"speed",2f,"time",2f,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(5);
		// Stops the Update cross-fade wherever it reached. The lines below then set the final
		// alphas directly, so even if a low frame rate left the fade unfinished, the raw layers
		// end hidden and beef2_pan ends opaque.
		inside_spoon=false;
		playTacos();
		GameManager.Instance.spoon2.SetActive(false);
		GameManager.Instance.salt_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		GameManager.Instance.soya_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		GameManager.Instance.chilli_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		GameManager.Instance.red_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		GameManager.Instance.lime_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		GameManager.Instance.beef_pan.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		GameManager.Instance.beef2_pan.GetComponent<tk2dSprite>().color=new Color(1.0f,1.0f,1.0f,1.0f);
		// The next button appears only after the stir has finished.
		GameManager.Instance.next.SetActive(true);
		GameObject.Find("sound_heat").GetComponent<AudioSource> ().Stop ();
		// Turns the stove knob back to 0 to end the cooking.
		iTween.RotateTo(GameObject.Find("stove"),iTween.Hash("z",0f,"speed",10f));
		Destroy(GameObject.Find("fire").GetComponent<iTween>());
		GameObject.Find("oil_particle").GetComponent<ParticleSystem>().Stop();
		Utils.ZoomInOutModifier(GameManager.Instance.next, 0.5f, 1.1f, 1.1f, 1.1f);
	}
		void playTacos()
		{
		GameObject.Find("sound_nicejob").GetComponent<AudioSource> ().Play ();
		GameObject.Find("tacos").GetComponent<ParticleSystem>();
		// Sorting order 50 draws the celebration particles above the pour effects, which use order
		// 4.
		GameObject.Find("tacos").GetComponent<Renderer>().sortingOrder=50;
		GameObject.Find("tacos").GetComponent<ParticleSystem>().Play();		
		}
	void home()
	{
		GameObject.Find("btnpress").GetComponent<AudioSource> ().Play ();		
		// Plays the click sound, then loads scene 2.
		Application.LoadLevel(2);
	}
	void next()
	{
		GameObject.Find("btnpress").GetComponent<AudioSource> ().Play ();
		// Scene indices depend on the build settings order; 9 is this scene, which Restore
		// reloads.
		Application.LoadLevel(9);
	}
	void Restore()
	{
		// Reloads scene 9 without the click sound.
		Application.LoadLevel(9);
	}

}

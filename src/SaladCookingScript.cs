/*
 * Runs a cooking mini-game as a fixed chain of taps. Turning the grill on brings in the oil. Each
 * ingredient, when used, appears in the pan and slides the next one into place. Three times the
 * chain stops at a spoon, and stirring cross-fades the raw sprites into a cooked sprite over five
 * seconds. Start caches scene objects in the GameManager singleton and hides them. Tap handlers
 * and coroutines set flags, and Update turns those flags into per-frame alpha fades.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class SaladCookingScript : MonoBehaviour {

    /// <summary>
    /// Set by oil() and read by Update, which fades the oil in each frame and clears the flag once
    /// alpha passes 1.
    /// </summary>
    private bool isoil;
    /// <summary>
    /// One-shot flag set by stock() after its three-second pour; Update acts on it once and clears
    /// it.
    /// </summary>
    private bool isstock;
    /// <summary>
    /// These three flags tell spoon() which stirring stage comes next; garlic(), tomato() and
    /// bean2() set them in that order.
    /// </summary>
    private bool iscooking1;
    private bool iscooking2;
    private bool iscooking3;
    /// <summary>
    /// Each is true only during its five-second stir. Update tests them with else-if in order 1, 2,
    /// 3, so at most one cross-fade runs per frame.
    /// </summary>
    private bool isspoon1;
    private bool isspoon2;
    private bool isspoon3;
    private bool inside_spoon;
    /// <summary>
    /// Shared by the oil fade and every stirring cross-fade, so each owner resets it to 0 when it
    /// finishes.
    /// </summary>
    private float alpha_increase;
    /// <summary>
    /// Mirrors alpha_increase downward from 1 and fades out the raw ingredients during a stir.
    /// </summary>
    private float alpha_decrease;


    void Start () 
    {
        inside_spoon = false;
        alpha_increase = 0f;
        alpha_decrease = 1f;
        isoil = false;
        isstock = false;
        iscooking1 = false;
        iscooking2 = false;
        iscooking3 = false;
        isspoon1 = false;
        isspoon2 = false;
        isspoon3 = false;

        // GameObject.Find only returns active objects. These lookups must therefore run before the
        // SetActive(false) calls below, and the references are cached so later code can reach
        // objects while they are hidden.
        GameManager.Instance.next  = GameObject.Find ("nxtbtn");
        GameManager.Instance.off = GameObject.Find ("off");
        GameManager.Instance.chilli_pan = GameObject.Find ("chilli_pan");
        GameManager.Instance.celery_pan = GameObject.Find ("celery_pan");
        GameManager.Instance.mashroom_pan = GameObject.Find ("mashroom_pan");
        GameManager.Instance.onion_pan = GameObject.Find ("onion_pan");
        GameManager.Instance.garlic_inpan = GameObject.Find ("garlic_pan");
        GameManager.Instance.oil_pan = GameObject.Find ("oil_pan");
        GameManager.Instance.stock_pan = GameObject.Find ("stock_pan");
        GameManager.Instance.tomato_pan = GameObject.Find ("tomato_pan");
        GameManager.Instance.bean_pan = GameObject.Find ("bean_pan");
        GameManager.Instance.bean2_pan = GameObject.Find ("bean2_pan");
        GameManager.Instance.cooked_1 = GameObject.Find("cooked_1");
        GameManager.Instance.cooked_2 = GameObject.Find("cooked_2");
        GameManager.Instance.cooked_3 = GameObject.Find("cooked_3");
        GameManager.Instance.spoon = GameObject.Find ("spoon");
        GameManager.Instance.spoon2 = GameObject.Find ("spoon2");

        GameManager.Instance.off.SetActive (false);
        GameManager.Instance.next.SetActive (false);
        GameManager.Instance.chilli_pan.SetActive (false);
        GameManager.Instance.celery_pan.SetActive (false);
        GameManager.Instance.mashroom_pan.SetActive (false);
        GameManager.Instance.onion_pan.SetActive (false);
        GameManager.Instance.garlic_inpan.SetActive (false);
        // oil_pan stays active but fully transparent because Update fades its alpha in instead of
        // toggling it.
        GameManager.Instance.oil_pan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
        GameManager.Instance.stock_pan.SetActive (false);
        GameManager.Instance.tomato_pan.SetActive (false);
        GameManager.Instance.bean_pan.SetActive (false);
        GameManager.Instance.bean2_pan.SetActive (false);
        GameManager.Instance.spoon.SetActive (false);
        GameManager.Instance.spoon2.SetActive (false);

        // The cooked sprites start invisible so the stirring stages can fade them in.
        GameManager.Instance.cooked_1.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameManager.Instance.cooked_2.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameManager.Instance.cooked_3.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

        Utils.ZoomInOutModifier (GameObject.Find ("bean2"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("chilli"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("celery"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("onion"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("garlic"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("mushroom"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("bean"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("tomato"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("stock"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("oil"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier (GameObject.Find ("on"), 0.5f, 1.1f, 1.1f, 1.1f);

		// Ad placement is requested once the scene setup is done.
		ConsoliAds.Instance.ShowAd (4);

    }


    void Update () 
    {
		
		// On Android, holding Escape loads scene 2, the same target as home(). GetKey is true on
		// every frame the key is held.
		if(Application.platform == RuntimePlatform.Android){
			if(Input.GetKey(KeyCode.Escape)){
				Application.LoadLevel(2);}
		}
		
		
		// Each frame adds 0.0025, so after n frames alpha is 0.0025n and needs 400 frames to reach
		// 1. At 60 fps the 5-second stir is only 300 frames, which gives about 0.75. That is why
		// spoon() snaps the final alphas after its wait.
		if(isspoon1)
		{
			if(alpha_increase <= 1f)
			{
				alpha_increase = alpha_increase + 0.0025f;
				alpha_decrease = alpha_decrease - 0.0025f;
				GameManager.Instance.cooked_1.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_increase);
				GameManager.Instance.garlic_inpan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.celery_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.onion_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);
				
			}
			else
			{
				// If the fade passes 1 before the stir ends (at 120 fps that is about 3.3 s), it
				// restarts from 0/1 and replays until spoon() clears the flag.
				alpha_increase = 0f;
				alpha_decrease = 1f;
			

			}
		}
		
		
		else if(isspoon2)
		{
			// Stage two fades out cooked_1 along with the new raw sprites while cooked_2 fades in,
			// so each stage's result replaces the last.
			if(alpha_increase <= 1f)
			{
				alpha_increase = alpha_increase + 0.0025f;
				alpha_decrease = alpha_decrease - 0.0025f;
				GameManager.Instance.cooked_2.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_increase);
				GameManager.Instance.cooked_1.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.tomato_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.mashroom_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.chilli_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);

			}
			else
			{
				alpha_increase = 0f;
				alpha_decrease = 1f;
				
			}
		}
		
		else if(isspoon3)
		{
			// Stage three chains the same way, fading cooked_2 out as cooked_3 comes in.
			if(alpha_increase <= 1f)
			{
				alpha_increase = alpha_increase + 0.0025f;
				alpha_decrease = alpha_decrease - 0.0025f;
				GameManager.Instance.cooked_3.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_increase);
				GameManager.Instance.cooked_2.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.bean_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.bean2_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);
				GameManager.Instance.stock_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_decrease);

			}
			else
			{
				alpha_increase = 0f;
				alpha_decrease = 1f;	
				
			}
			
		}
		
		// This sits outside the else-if chain. At 0.005 per frame it crosses 1 after about 200
		// frames, which is roughly 3.3 s at 60 fps.
		if(isoil)
		{
			if(alpha_increase <= 1f)
			{
				alpha_increase = alpha_increase + 0.005f;
				GameManager.Instance.oil_pan.transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_increase);

			}
			else
			{
				// Resetting to 0 hands the shared counter back clean for the first stir's fade.
				alpha_increase = 0f;
				isoil = false;
				ParticleSystem oil_particle = GameObject.Find ("oil_particle").GetComponent<ParticleSystem> ();
				GameObject.Find("oil_particle").GetComponent<Renderer> ().sortingOrder = 4;
				oil_particle.Play();
				GameManager.Instance.oil_pan.SetActive (true);
				// x -3.24 is the slot every tray and ingredient slides to when it becomes the next
				// one to use.
				iTween.MoveTo (GameObject.Find ("tray_onion"), iTween.Hash ("x", -3.24f, "speed", 4f, "time", 1f));
				GameObject.Find("oil").SetActive(false);

			}
		}
		
		if(isstock)
		{
			// The flag is cleared first, so stock_pan is shown and bean is moved only once.
			isstock = false;
			GameManager.Instance.stock_pan.SetActive (true);
			iTween.MoveTo (GameObject.Find ("bean"), iTween.Hash ("x", -3.24f, "speed", 4f, "time", 1f));
			GameObject.Find("stock").SetActive(false);
		}
    }

    /// <summary>
    /// First step of the chain: starts the heat sound and pulses grill_on. It removes the tween and
    /// button components from "on" so it stops animating and no longer acts as a button, then
    /// slides the oil bottle in.
    /// </summary>
    void on()
    {
        GameObject.Find("sound_heat").GetComponent<AudioSource>().Play();
        Utils.ZoomInOutModifier(GameObject.Find ("grill_on"), 0.5f, 1.05f, 1.05f, 1.05f);

        Destroy(GameObject.Find("on").GetComponent<iTween>());
        Destroy(GameObject.Find("on").GetComponent<tk2dButton>());
		iTween.MoveTo (GameObject.Find ("oil"), iTween.Hash ("x", -2.777096f, "speed", 5f, "time", 1f));
    }

    /// <summary>
    /// Tilts the oil bottle, starts the pour particles and sound, and sets isoil so Update fades
    /// the oil into the pan. The sound is stopped three seconds later.
    /// </summary>
    IEnumerator oil()
    {
        iTween.RotateTo(GameObject.Find("oil"), iTween.Hash("z", -93.06374f, "speed", 15));
        Destroy(GameObject.Find("oil").GetComponent<tk2dButton>());
        Destroy(GameObject.Find("oil").GetComponent<iTween>());

        //particle
        ParticleSystem oil_drop = GameObject.Find("oil_drop").GetComponent<ParticleSystem>();
        // A sorting order of 10 draws the drops above renderers with lower orders. playTacos uses
        // 50 to sit above these.
        GameObject.Find("oil_drop").GetComponent<Renderer> ().sortingOrder = 10;
        oil_drop.Play();
        GameObject.Find("sound_drop").GetComponent<AudioSource>().Play();
        isoil = true;

        yield return new WaitForSeconds(3);
        GameObject.Find("sound_drop").GetComponent<AudioSource>().Stop();
    }


    /// <summary>
    /// Puts the bean in the pan and brings bean2 to the use slot.
    /// </summary>
    void bean()
    {
        GameObject.Find("bean").SetActive(false);
        GameManager.Instance.bean_pan.SetActive(true);
        iTween.MoveTo(GameObject.Find("bean2"), iTween.Hash("x", -3.24f, "speed", 4, "time", 1));
    }


    /// <summary>
    /// Last ingredient of stage three. It shows and pulses the spoon and arms iscooking3 for
    /// spoon().
    /// </summary>
    void bean2()
    {
        GameObject.Find("bean2").SetActive(false);
        GameManager.Instance.bean2_pan.SetActive(true);
        GameManager.Instance.spoon.SetActive(true);
        Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f, 1.1f, 1.1f, 1.1f);
        iscooking3 = true;

    }

    /// <summary>
    /// Puts the onion in the pan and brings the celery tray in.
    /// </summary>
    void onion()
    {
        GameObject.Find("tray_onion").SetActive(false);
        GameManager.Instance.onion_pan.SetActive(true);
        iTween.MoveTo(GameObject.Find("tray_celery"), iTween.Hash("x", -3.24f, "speed", 4, "time", 1));
    }

    /// <summary>
    /// Puts the celery in the pan and brings the garlic tray in.
    /// </summary>
    void celery()
    {
        GameObject.Find("tray_celery").SetActive(false);
        GameManager.Instance.celery_pan.SetActive(true);
        iTween.MoveTo(GameObject.Find("tray_garlic"), iTween.Hash("x", -3.24f, "speed", 4, "time", 1));
    }

    /// <summary>
    /// Starts the second group: puts the mushroom in the pan and brings the chilli tray in.
    /// </summary>
    void mushroom()
    {
        GameObject.Find("tray_mushroom").SetActive(false);
        GameManager.Instance.mashroom_pan.SetActive(true);
        iTween.MoveTo(GameObject.Find("tray_chilli"), iTween.Hash("x", -3.24f, "speed", 4, "time", 1));
    }

    /// <summary>
    /// Puts the chilli in the pan and brings the tomato in.
    /// </summary>
    void chilli()
    {
        GameObject.Find("tray_chilli").SetActive(false);
        GameManager.Instance.chilli_pan.SetActive(true);
		iTween.MoveTo(GameObject.Find("tomato"), iTween.Hash("x", -3.24f, "speed", 4, "time", 1));

	}

    /// <summary>
    /// Last ingredient of stage two. It shows and pulses the spoon and arms iscooking2.
    /// </summary>
    void tomato()
    {
        GameObject.Find("tomato").SetActive(false);
        GameManager.Instance.tomato_pan.SetActive(true);
        GameManager.Instance.spoon.SetActive(true);
        Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f, 1.1f, 1.1f, 1.1f);
        iscooking2 = true;
    }

    /// <summary>
    /// Tilts the stock like the oil and plays its drops. After three seconds it sets isstock, and
    /// Update then shows stock_pan and brings in the bean.
    /// </summary>
    IEnumerator stock()
    {
        iTween.RotateTo(GameObject.Find("stock"), iTween.Hash("z", -93.06374f, "speed", 15));
        Destroy(GameObject.Find("stock").GetComponent<tk2dButton>());
        Destroy(GameObject.Find("stock").GetComponent<iTween>());

        //particle
        ParticleSystem stock_drop = GameObject.Find("stock_drop").GetComponent<ParticleSystem>();
        GameObject.Find("stock_drop").GetComponent<Renderer> ().sortingOrder = 10;
        stock_drop.Play();

        yield return new WaitForSeconds(3);

        isstock = true;
    }

    /// <summary>
    /// Last ingredient of stage one. It shows and pulses the spoon and arms iscooking1.
    /// </summary>
    void garlic()
    {
        GameObject.Find("tray_garlic").SetActive(false);
        GameManager.Instance.garlic_inpan.SetActive(true);
        GameManager.Instance.spoon.SetActive(true);
        Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f, 1.1f, 1.1f, 1.1f);
        iscooking1 = true;
    }

    /// <summary>
    /// One coroutine serves all three stirs. The else-if takes the first armed stage, clears its
    /// flag and sets the matching isspoon flag so Update cross-fades. After 5 s it clears isspoon,
    /// resets the alphas, plays the reward, snaps the final alphas and advances the chain.
    /// </summary>
    IEnumerator spoon()
    {
        if(iscooking1)
        {
            isspoon1 = true;
            iscooking1 = false;
            GameManager.Instance.spoon.SetActive(false);
            // Looping rotations to z 200 spin the pan contents for the length of the stir.
            iTween.RotateTo(GameManager.Instance.garlic_inpan, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            iTween.RotateTo(GameManager.Instance.celery_pan, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            iTween.RotateTo(GameManager.Instance.onion_pan, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            GameManager.Instance.spoon2.SetActive(true);
            // MoveFrom with pingPong bobs spoon2 between y -0.4 and its placed position.
            iTween.MoveFrom(GameManager.Instance.spoon2, iTween.Hash("y", -0.4f, "speed", 2, "time", 2, "loopType", iTween.LoopType.pingPong));

	    	yield return new WaitForSeconds(5);

			// Clearing isspoon1 before the snapped colours below stops Update from overwriting
			// them on later frames.
			isspoon1 = false;
			alpha_increase = 0;
			alpha_decrease = 1f;
			playTacos();
            GameManager.Instance.spoon2.SetActive(false);
            GameManager.Instance.garlic_inpan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.celery_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.onion_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.cooked_1.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            // Stage one ends by bringing the mushroom tray to the use slot.
            iTween.MoveTo(GameObject.Find("tray_mushroom"), iTween.Hash("x", -3.24f, "speed", 4, "time", 1));
        }
        else if(iscooking2)
        {
            iscooking2 = false;
            isspoon2 = true;
            GameManager.Instance.spoon.SetActive(false);
            iTween.RotateTo(GameManager.Instance.tomato_pan, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            iTween.RotateTo(GameManager.Instance.mashroom_pan, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            iTween.RotateTo(GameManager.Instance.chilli_pan, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            // The previous stage's cooked sprite spins with the new ingredients while it fades
            // out.
            iTween.RotateTo(GameManager.Instance.cooked_1, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            GameManager.Instance.spoon2.SetActive(true);
			iTween.MoveFrom(GameManager.Instance.spoon2, iTween.Hash("y", -0.4f, "speed", 2, "time", 2, "loopType", iTween.LoopType.pingPong));

            yield return new WaitForSeconds(5);

            isspoon2 = false;
            alpha_increase = 0;
            alpha_decrease = 1f;
            playTacos();
            GameManager.Instance.spoon2.SetActive(false);
            GameManager.Instance.tomato_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.mashroom_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.chilli_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.cooked_1.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.cooked_2.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            // The stock stops at x -2.94, short of the usual slot, where its tilted pour lines up
            // over the pan.
            iTween.MoveTo(GameObject.Find("stock"), iTween.Hash("x", -2.94f, "speed", 4, "time", 1));

        }
        else if(iscooking3)
        {
            iscooking3 = false;
            isspoon3 = true;
            GameManager.Instance.spoon.SetActive(false);
            iTween.RotateTo(GameManager.Instance.stock_pan, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            iTween.RotateTo(GameManager.Instance.bean_pan, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            iTween.RotateTo(GameManager.Instance.bean2_pan, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            iTween.RotateTo(GameManager.Instance.cooked_2, iTween.Hash("z", 200.0f, "loopType", iTween.LoopType.loop, "speed", 10));
            GameManager.Instance.spoon2.SetActive(true);
			// The third stir bobs from y -0.16 instead of -0.4.
			iTween.MoveFrom(GameManager.Instance.spoon2, iTween.Hash("y", -0.16f, "speed", 2, "time", 2, "loopType", iTween.LoopType.pingPong));

			yield return new WaitForSeconds(5);

            isspoon3 = false;
            alpha_increase = 0;
            alpha_decrease = 1f;
            playTacos();
            GameManager.Instance.spoon2.SetActive(false);
            GameManager.Instance.stock_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.bean_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.bean2_pan.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.cooked_2.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            GameManager.Instance.cooked_3.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            // Stage three has no next ingredient. It shows and pulses the off button instead.
            GameManager.Instance.off.SetActive(true);
            Utils.ZoomInOutModifier (GameObject.Find ("off"), 0.5f, 1.1f, 1.1f, 1.1f);

        }
    }


    /// <summary>
    /// Ends cooking: shows the next button, stops the heat sound and the oil particles, stops the
    /// grill tween and disables the off button.
    /// </summary>
    void off()
    {
        GameManager.Instance.next.SetActive (true);
		GameObject.Find("sound_heat").GetComponent<AudioSource>().Stop();
        ParticleSystem oil_particle = GameObject.Find ("oil_particle").GetComponent<ParticleSystem> ();
        oil_particle.Stop ();
        Utils.ZoomInOutModifier(GameManager.Instance.next, 0.5f, 1.1f, 1.1f, 1.1f);
        Destroy(GameObject.Find("grill_on").GetComponent<iTween>());
        Destroy(GameObject.Find("off").GetComponent<iTween>());
        Destroy(GameObject.Find("off").GetComponent<tk2dButton>());
    }


    /// <summary>
    /// Shared reward after each stir: plays the praise sound and the particle burst. Sorting order
    /// 50 draws it above the pours at 10.
    /// </summary>
    void playTacos()
    {
        GameObject.Find("sound_nicejob").GetComponent<AudioSource>().Play();
        ParticleSystem tacos = GameObject.Find ("tacos").GetComponent<ParticleSystem> ();
		GameObject.Find("tacos").GetComponent<Renderer>().sortingOrder = 50;
        tacos.Play();
    }


    /// <summary>
    /// Plays the press sound and loads scene 2, the same as Android Escape.
    /// </summary>
    void home()
    {
        GameObject.Find("btnpress").GetComponent<AudioSource>().Play();
        Application.LoadLevel(2);
    }

    /// <summary>
    /// Plays the press sound and loads scene 13.
    /// </summary>
    void next()
    {
        GameObject.Find("btnpress").GetComponent<AudioSource>().Play();
		Application.LoadLevel(13);
    }

    /// <summary>
    /// Loads scene 12 with no press sound.
    /// </summary>
    void Restore()
    {
        Application.LoadLevel(12);
    }
}

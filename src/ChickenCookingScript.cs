/*
 * Runs a step-by-step frying minigame in which each tap adds an ingredient and a spoon stirs the
 * pan in three rounds. Start stores scene objects in the GameManager singleton and hides the pan
 * layers or sets their alpha to zero. Each tap handler then moves in the object for the next step:
 * stove, oil, chicken, spoon, other tray, sour cream, spoon, salt, pepper, lemon, spoon. The
 * boolean flags pass state from a tap handler to spoon(), and from spoon() or oil() to Update,
 * which runs the per-frame alpha fades. After the third stir the next button appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class ChickenCookingScript : MonoBehaviour {
    private float chicken1_alpha,chicken2_alpha,chicken3_alpha,chicken4_alpha;
    /// <summary>
    /// Each ischicken flag records the last ingredient added, so spoon() knows which stir round to
    /// run. Each isspoon flag tells Update which crossfade to animate while that round lasts. isoil
    /// drives the oil fade-in.
    /// </summary>
    private bool isoil,ischicken1,ischicken2,ischicken3,ischicken4,isspoon1,isspoon2,isspoon3;
    private bool inside_spoon;
    /// <summary>
    /// The oil fade and all three stir crossfades share these values. During a stir, alpha_increase
    /// climbs from 0 and alpha_decrease falls from 1 by the same step.
    /// </summary>
    private float alpha_increase,alpha_decrease;

    // Use this for initialization
    void Start () {
        inside_spoon = false;
        alpha_increase = 0f;
        alpha_decrease = 1f;
        isspoon1 = false;
        isspoon2 = false;
        isspoon3 = false;
        isoil = false;
		// Every reference is looked up before any SetActive(false) below, because GameObject.Find
		// only returns active objects. Later steps reach the hidden objects through these
		// GameManager fields.
		GameManager.Instance.next = GameObject.Find ("nxtbtn");
		GameManager.Instance.oil_pan = GameObject.Find ("oil_pan");
		GameManager.Instance.salt_pan = GameObject.Find ("salt_pan");
		GameManager.Instance.pepper_pan = GameObject.Find ("pepper_pan");
		GameManager.Instance.sourcream_pan = GameObject.Find ("sourcream_pan");
		GameManager.Instance.other_pan = GameObject.Find ("other_pan");
		GameManager.Instance.chicken_pan = GameObject.Find ("chicken_pan");
		GameManager.Instance.chicken2_pan = GameObject.Find ("chicken2_pan");
		GameManager.Instance.chicken3_pan = GameObject.Find ("chicken3_pan");
		GameManager.Instance.chicken4_pan = GameObject.Find ("chicken4_pan");
		GameManager.Instance.lemon_pan = GameObject.Find ("lemon_pan");
		GameManager.Instance.spoon = GameObject.Find ("spoon");
		GameManager.Instance.spoon2 = GameObject.Find ("spoon2");
        // The oil layer and the chicken2 to chicken4 layers stay active but fully transparent, so
        // Update can fade them by alpha. The other layers are deactivated and shown later with
        // SetActive(true).
        GameManager.Instance.oil_pan.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameManager.Instance.salt_pan.SetActive(false);
		GameManager.Instance.pepper_pan.SetActive(false);
		GameManager.Instance.sourcream_pan.SetActive(false);
		GameManager.Instance.other_pan.SetActive(false);
		GameManager.Instance.chicken_pan.SetActive(false);
        GameManager.Instance.chicken2_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameManager.Instance.chicken3_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameManager.Instance.chicken4_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameManager.Instance.lemon_pan.SetActive(false);
		GameManager.Instance.spoon.SetActive(false);
		GameManager.Instance.spoon2.SetActive(false);
		GameManager.Instance.next.SetActive(false);
		// Applies the same ZoomInOutModifier settings to the tappable items of the scene; the
		// spoon and the next button get these settings again when they appear.
		Utils.ZoomInOutModifier(GameObject.Find ("chicken"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("sour_cream"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("salt"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("pepper"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("other"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("oil"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("lemon"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find ("stove_btn"), 0.5f, 1.1f, 1.1f, 1.1f);
		ConsoliAds.Instance.ShowAd (4);
	}

    private void Update()
    {
        // Unity maps the Android back button to KeyCode.Escape. Holding it loads scene index 2,
        // the same index home() loads.
        if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
        // At most one stir crossfade runs per frame, checked in the order isspoon1, isspoon2,
        // isspoon3. spoon() sets one of these flags for the length of its wait.
        if(isspoon1)
        {
            // Each frame moves the pair by 0.0025, so going past 1 takes 401 frames, about 6.7 s
            // at 60 frames per second. At that rate the 4 s wait in spoon() ends first, and
            // spoon() then snaps chicken2_pan to full alpha. The steps are per frame, so the fade
            // length depends on frame rate.
            if (alpha_increase <= 1f)
            {
                alpha_increase = alpha_increase + 0.0025f;
                alpha_decrease = alpha_decrease - 0.0025f;
                GameManager.Instance.chicken2_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_increase);
                GameManager.Instance.chicken_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_decrease);
            }
            else
            {
                // If the pair passes 1 while the flag is still set, both values reset and the
                // crossfade starts over.
                alpha_increase = 0f;
                alpha_decrease = 1f;
            }
        }
        else if (isspoon2)
        {
            // In the second round, chicken2_pan fades out together with the other and sour cream
            // layers while chicken3_pan fades in. The 5 s wait covers 300 frames at 60 per second,
            // which is 0.75 of the fade.
            if (alpha_increase <= 1f)
            {
                alpha_increase = alpha_increase + 0.0025f;
                alpha_decrease = alpha_decrease - 0.0025f;
                GameManager.Instance.chicken3_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_increase);
                GameManager.Instance.chicken2_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_decrease);
                GameManager.Instance.other_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_decrease);
                GameManager.Instance.sourcream_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_decrease);
            }
            else
            {
                alpha_increase = 0f;
                alpha_decrease = 1f;
            }
        }
        else if (isspoon3)
        {
            // In the third round, chicken3_pan and the salt, pepper and lemon layers fade out
            // while chicken4_pan fades in.
            if (alpha_increase <= 1f)
            {
                alpha_increase = alpha_increase + 0.0025f;
                alpha_decrease = alpha_decrease - 0.0025f;
                GameManager.Instance.chicken4_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_increase);
                GameManager.Instance.chicken3_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_decrease);
                GameManager.Instance.salt_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_decrease);
                GameManager.Instance.pepper_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_decrease);
                GameManager.Instance.lemon_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_decrease);
            }
            else
            {
                alpha_increase = 0f;
                alpha_decrease = 1f;
            }
        }
        // This block is checked on every frame regardless of the stir branches above, and it uses
        // the same alpha_increase.
        if (isoil)
        {
            // Steps of 0.005 pass 1 after about 201 frames; the else branch then finishes the
            // fade.
            if (alpha_increase <= 1f)
            {
                alpha_increase = alpha_increase + 0.005f;
                GameManager.Instance.oil_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha_increase);
            }
            else
            {
                // Finishing the oil fade clears isoil, resets alpha_increase for the stirs, starts
                // the oil particles, slides chicken_tray to x -3.24 and hides the oil object,
                // which leaves chicken() as the next step.
                alpha_increase = 0f;
                isoil = false;
                GameObject.Find("oil_particle").GetComponent<ParticleSystem>();
                // Sorting order 2 draws the particles in front of renderers with a lower order in
                // the same sorting layer.
                GameObject.Find("oil_particle").GetComponent<Renderer>().sortingOrder = 2;
                GameObject.Find("oil_particle").GetComponent<ParticleSystem>().Play();
                GameManager.Instance.oil_pan.SetActive(true);
                iTween.MoveTo(GameObject.Find("chicken_tray"), iTween.Hash("x", -3.24f, "speed", 4f, "time", 1f));
                GameObject.Find("oil").SetActive(false);
            }
        }
    }
    /// <summary>
    /// Stove step: plays the heat sound, turns stove_btn to about -91 degrees and removes its
    /// tk2dButton so it cannot be pressed again. It then slides the oil object to x -2.78 for the
    /// oil() step.
    /// </summary>
    private void stovebtn()
	{
        GameObject.Find("sound_heat").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find ("stove_btn"), iTween.Hash("z", -91.35284f, "speed", 10f));
		Utils.ZoomInOutModifier(GameObject.Find ("fire"), 0.5f, 1.1f, 1.1f, 1.1f);
		Destroy(GameObject.Find ("stove_btn").GetComponent<tk2dButton>());
		Destroy(GameObject.Find ("stove_btn").GetComponent<iTween>());
		iTween.MoveTo(GameObject.Find("oil"), iTween.Hash("x", -2.777096f, "speed", 5f,"time",1f));
	}

	/// <summary>
	/// Puts the chicken in the pan and shows the spoon; ischicken1 makes the next spoon() call run
	/// the first stir round.
	/// </summary>
	private void chicken()
	{
		GameObject.Find ("chicken_tray").SetActive(false);
		GameManager.Instance.chicken_pan.SetActive(true);
		ischicken1 = true;
		GameManager.Instance.spoon.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	/// <summary>
	/// Adds the contents of the other tray and slides sour_cream in. No flag is set here, so
	/// spoon() has no round to run until sourcream() sets ischicken2.
	/// </summary>
	private void other()
	{
		GameObject.Find ("other_tray").SetActive(false);
		GameManager.Instance.other_pan.SetActive (true);
		iTween.MoveTo(GameObject.Find ("sour_cream"), iTween.Hash("x", -3.138927f, "speed", 5f,"time",1f));
	}

	private void sourcream()
	{
		GameObject.Find ("sour_cream").SetActive(false);
		GameManager.Instance.sourcream_pan.SetActive (true);
		ischicken2 = true;
		GameManager.Instance.spoon.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	/// <summary>
	/// Salt and pepper only lead on to the next ingredient; lemon() is the step that starts the
	/// third stir round.
	/// </summary>
	private void salt()
	{
		GameObject.Find ("salt").SetActive(false);
        GameManager.Instance.salt_pan.SetActive(true);
		iTween.MoveTo(GameObject.Find ("pepper"), iTween.Hash("x", -3.138927f, "speed", 5f,"time",1f));
	}

	private void pepper()
	{
		GameObject.Find ("pepper").SetActive(false);
		GameManager.Instance.pepper_pan.SetActive(true);
		iTween.MoveTo(GameObject.Find ("lemon_tray"), iTween.Hash("x", -3.138927f, "speed", 5f,"time",1f));
	}
	private void lemon()
	{
        GameObject.Find("lemon_anim").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("lemon_tray").SetActive(false);
		GameManager.Instance.lemon_pan.SetActive(true);
		ischicken3 = true;
		GameManager.Instance.spoon.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.spoon, 0.5f, 1.1f, 1.1f, 1.1f);
	}

	/// <summary>
	/// Coroutine that tips the oil object and removes its button so it cannot be poured twice. It
	/// plays the drop particles and sound, and sets isoil so Update starts fading oil_pan in. The
	/// drop sound stops after 3 s.
	/// </summary>
	private IEnumerator oil()
	{
		iTween.RotateTo(GameObject.Find ("oil"),iTween.Hash("z",-93.06374f,"speed", 15f));
		Destroy(GameObject.Find ("oil").GetComponent<tk2dButton>());
		Destroy(GameObject.Find ("oil").GetComponent<iTween>());
		GameObject.Find ("oil_drop").GetComponent<ParticleSystem>();
		GameObject.Find ("oil_drop").GetComponent<Renderer>().sortingOrder = 3;
		GameObject.Find ("oil_drop").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sound_drop").GetComponent<AudioSource>().Play();
        isoil = true;
        yield return new WaitForSeconds(3f);
        GameObject.Find("sound_drop").GetComponent<AudioSource>().Stop();
    }
	/// <summary>
	/// Runs at most one stir round per call, picked by the first ischicken flag that is set. That
	/// flag is cleared before the wait, so a tap during the wait finds no flag and does nothing.
	/// Each round spins the pan layers, bounces spoon2 and waits. It then plays the reward effect,
	/// clears its isspoon flag, resets the shared alphas and snaps the layers to their final alpha.
	/// </summary>
	private IEnumerator spoon()
	{
		if (ischicken1) {
			ischicken1 = false;
            isspoon1 = true;
            GameManager.Instance.spoon.SetActive (false);
			iTween.RotateTo (GameManager.Instance.chicken_pan, iTween.Hash ("z", 200f, "loopType", iTween.LoopType.loop, "speed", 10f));
			GameManager.Instance.spoon2.SetActive (true);
			// MoveFrom with pingPong looping makes spoon2 bounce vertically, from y -0.51 to its
			// placed position, while the round lasts.
			iTween.MoveFrom (GameManager.Instance.spoon2, iTween.Hash ("y", -0.5124139f, "speed", 2f, "time", 2f, "loopType", iTween.LoopType.pingPong));
            yield return new WaitForSeconds(4f);
            playTacos();
            isspoon1 = false;
            // Update left the pair partway through the fade. The next round and the oil branch
            // both start from these reset values.
            alpha_increase = 0f;
            alpha_decrease = 1f;
            GameManager.Instance.spoon2.SetActive(false);
            // Snaps the crossfade to its end state, whatever alpha Update reached during the 4 s.
            GameManager.Instance.chicken2_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            GameManager.Instance.chicken_pan.SetActive(false);
			// Brings in other_tray, which begins the second round.
			iTween.MoveTo(GameObject.Find ("other_tray"), iTween.Hash("x", -3.138927f, "speed", 5f,"time",1f));
		} else if (ischicken2) {
            ischicken2 = false;
            GameManager.Instance.spoon.SetActive (false);
            isspoon2 = true;
            iTween.RotateTo (GameManager.Instance.chicken2_pan, iTween.Hash ("z", 200f, "loopType", iTween.LoopType.loop, "speed", 10f));
			iTween.RotateTo (GameManager.Instance.other_pan, iTween.Hash ("z", 200f, "loopType", iTween.LoopType.loop, "speed", 10f));
			iTween.RotateTo (GameManager.Instance.sourcream_pan, iTween.Hash ("z", 200f, "loopType", iTween.LoopType.loop, "speed", 10f));
			GameManager.Instance.spoon2.SetActive (true);
			iTween.MoveFrom (GameManager.Instance.spoon2, iTween.Hash ("y", -0.5124139f, "speed", 2f, "time", 2f, "loopType", iTween.LoopType.pingPong));
            yield return new WaitForSeconds(5f);
            playTacos();
            isspoon2 = false;
            alpha_increase = 0f;
            alpha_decrease = 1f;
            GameManager.Instance.spoon2.SetActive(false);
            GameManager.Instance.chicken2_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameManager.Instance.other_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameManager.Instance.sourcream_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameManager.Instance.chicken3_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            // Brings in salt, which begins the third round.
            iTween.MoveTo (GameObject.Find ("salt"),iTween.Hash("x", -3.138927f, "speed", 5f,"time",1f));
		} else if (ischicken3) {
            isspoon3 = true;
            ischicken3 = false;
			GameManager.Instance.spoon.SetActive (false);
			iTween.RotateTo (GameManager.Instance.chicken3_pan, iTween.Hash ("z", 200f, "loopType", iTween.LoopType.loop, "speed", 10f));
			iTween.RotateTo (GameManager.Instance.salt_pan, iTween.Hash ("z", 200f, "loopType", iTween.LoopType.loop, "speed", 10f));
			iTween.RotateTo (GameManager.Instance.pepper_pan, iTween.Hash ("z", 200f, "loopType", iTween.LoopType.loop, "speed", 10f));
			iTween.RotateTo (GameManager.Instance.lemon_pan, iTween.Hash ("z", 200f, "loopType", iTween.LoopType.loop, "speed", 10f));
			GameManager.Instance.spoon2.SetActive (true);
			iTween.MoveFrom (GameManager.Instance.spoon2, iTween.Hash ("y", -0.5124139f, "speed", 2f, "time", 2f, "loopType", iTween.LoopType.pingPong));
            yield return new WaitForSeconds(5f);
            playTacos();
            isspoon3 = false;
            alpha_increase = 0f;
            alpha_decrease = 1f;
            GameManager.Instance.spoon2.SetActive(false);
            GameManager.Instance.salt_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameManager.Instance.pepper_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameManager.Instance.lemon_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameManager.Instance.chicken3_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameManager.Instance.chicken4_pan.transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            // Last round: shows the next button, stops the heat sound, turns the stove back to 0
            // degrees, and stops the fire tween and the oil particles.
            GameManager.Instance.next.SetActive(true);
            GameObject.Find("sound_heat").GetComponent<AudioSource>().Stop();
            Utils.ZoomInOutModifier (GameManager.Instance.next, 0.5f, 1.1f, 1.1f, 1.1f);
            iTween.RotateTo(GameObject.Find("stove_btn"), iTween.Hash("z", 0f, "speed",10f));
            Destroy(GameObject.Find("fire").GetComponent<iTween>());
            GameObject.Find("oil_particle").GetComponent<ParticleSystem>().Stop();
        }
    }

	private void home()
	{
        GameObject.Find("btnpress").GetComponent<AudioSource>().Play();
        Application.LoadLevel (2);
	}

	private void next()
	{
        GameObject.Find("btnpress").GetComponent<AudioSource>().Play();
        // Leaves for scene index 7; Restore reloads index 6.
        Application.LoadLevel (7);
	}
    /// <summary>
    /// Reward effect played at the end of each stir round. It plays the praise sound and the tacos
    /// particles; sorting order 50 draws them over the scene's lower-ordered renderers.
    /// </summary>
    private void playTacos()
    {
        GameObject.Find("sound_nicejob").GetComponent<AudioSource>().Play();
        GameObject.Find("tacos").GetComponent<ParticleSystem>();
        GameObject.Find("tacos").GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("tacos").GetComponent<ParticleSystem>().Play();
    }
    private void Restore()
    {
        Application.LoadLevel(6);
    }
}

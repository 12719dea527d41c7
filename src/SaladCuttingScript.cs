/*
 * Runs a five-step vegetable-cutting sequence ending with a next button. Start caches the scene
 * objects in the shared GameManager and hides most of them. The per-vegetable handlers put a
 * vegetable in the pan and bring out the knife. The knife coroutine then plays a cutting
 * animation, swaps in the cut sprite and slides the following vegetable onto the board. Five
 * boolean flags decide which vegetable the knife cuts next, and each flag is cleared once its cut
 * runs.
 */
using UnityEngine;
using System.Collections;
public class SaladCuttingScript : MonoBehaviour
{
    /// <summary>
    /// Each flag stays true until its vegetable has been cut. knife tests them in the order chilli,
    /// mushroom, onion, celery, garlic, so the first flag still true in that order decides which
    /// cut runs, whichever handler was called last.
    /// </summary>
    bool ischilli;
	bool iscelery;
    bool ismashroom;
    bool isgarlic;
    bool isonion;
	
	/// <summary>
	/// All five flags start true, so the knife sequence begins with chilli. Every Find runs before
	/// any SetActive(false) because GameObject.Find only returns active objects; once hidden, these
	/// objects are reachable only through the GameManager references stored here.
	/// </summary>
	void Start()
	{
		ischilli=true;
		iscelery=true;
        ismashroom = true;
		isgarlic=true;
        isonion = true;
		
		GameManager.Instance.next=GameObject.Find("nxtbtn");
		GameManager.Instance.chilli_pan=GameObject.Find("chilli_pan");
    	GameManager.Instance.celery_pan=GameObject.Find("celery_pan");
        GameManager.Instance.mashroom_pan = GameObject.Find("mushroom_pan");
        GameManager.Instance.onion_pan=GameObject.Find("onion_pan");	
		GameManager.Instance.garlic_inpan=GameObject.Find("garlic_pan");
    	GameManager.Instance.chilli_cut=GameObject.Find("chilli_cut");
 		GameManager.Instance.celery_cut=GameObject.Find("celery_cut");
        GameManager.Instance.mashroom_cut = GameObject.Find("mushroom_cut");
        GameManager.Instance.onion_cut=GameObject.Find("onion_cut");
		GameManager.Instance.garlic_cut=GameObject.Find("garlic_cut");
        GameManager.Instance.knife_cutting=GameObject.Find("knife_cutting");	
    	GameManager.Instance.knife=GameObject.Find("knife");
		GameManager.Instance.cloud=GameObject.Find("cloud");
		// Everything the cutting flow reveals later starts out hidden.
		GameManager.Instance.next.SetActive(false);
		GameManager.Instance.chilli_pan.SetActive(false);
		GameManager.Instance.celery_pan.SetActive(false);
        GameManager.Instance.mashroom_pan.SetActive(false);
        GameManager.Instance.onion_pan.SetActive(false);	
		GameManager.Instance.garlic_inpan.SetActive(false);
		GameManager.Instance.chilli_cut.SetActive(false);
    	GameManager.Instance.celery_cut.SetActive(false);
      
        GameManager.Instance.mashroom_cut.SetActive(false);
        GameManager.Instance.onion_cut.SetActive(false);
		GameManager.Instance.garlic_cut.SetActive(false);
        GameManager.Instance.knife_cutting.SetActive(false);
        GameManager.Instance.knife.SetActive(false);
		GameManager.Instance.cloud.SetActive(false);
        Utils.ZoomInOutModifier(GameObject.Find("chilli"),0.5f,1.1f,1.1f,1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("celery"),0.5f,1.1f,1.1f,1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("onion"),0.5f,1.1f,1.1f,1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("garlic"),0.5f,1.1f,1.1f,1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("mushroom"),0.5f,1.1f,1.1f,1.1f);
        // Only chilli slides onto the board at start; each later vegetable is moved to the same x
        // of -2.920487 by the knife branch before it.
        iTween.MoveTo(GameObject.Find("chilli"),iTween.Hash("x",-2.920487f,"speed",5.0f,"time",1.0f));
		GameManager.Instance.loadADObj();
		GameManager.Instance.obj.Call("showAlert");
        ConsoliAds.Instance.ShowAd(3);
	}
	
	void Update () {  

		// Escape is the Android back key; it leaves for build index 2, the same scene home()
		// loads.
		if (Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				Application.LoadLevel(2);
			}
		}

	}
	
	/// <summary>
	/// Swaps the whole chilli for its in-pan version and brings out the knife with the pulsing
	/// effect from Utils.
	/// </summary>
	void chilli()
	{
		ischilli=true;
		GameObject.Find("chilli").SetActive(false);
		GameManager.Instance.chilli_pan.SetActive(true);
		GameManager.Instance.knife.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.knife,0.5f,1.1f,1.1f,1.1f);
		
	}
    /// <summary>
    /// Besides showing the mushroom in the pan, this slides the cut chilli from the previous step
    /// off to x 10.83. The other handlers follow the same chain: onion moves the cut mushroom away,
    /// celery the cut onion, garlic the cut celery.
    /// </summary>
    void mushroom()
    {
        ismashroom = true;
        iTween.MoveTo(GameManager.Instance.chilli_cut, iTween.Hash("x", 10.83f, "speed", 5.0f, "time", 1.0f));
        GameObject.Find("mushroom").SetActive(false);
        GameManager.Instance.mashroom_pan.SetActive(true);
        GameManager.Instance.knife.SetActive(true);
        Utils.ZoomInOutModifier(GameManager.Instance.knife,0.5f,1.1f,1.1f,1.1f);

    }
	
	void celery()
	{
		iscelery=true;
		iTween.MoveTo(GameManager.Instance.onion_cut,iTween.Hash("x",10.83f,"speed",5.0f,"time",1.0f));
		// Celery and onion are hidden through tray_celery and tray_onion, the same objects the
		// knife branches slide onto the board.
		GameObject.Find("tray_celery").SetActive(false);
		GameManager.Instance.celery_pan.SetActive(true);
		GameManager.Instance.knife.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.knife,0.5f,1.1f,1.1f,1.1f);
	}
    void onion()
    {
        isonion = true;
        iTween.MoveTo(GameManager.Instance.mashroom_cut,iTween.Hash("x",10.83f,"speed",5.0f,"time",1.0f));
        GameObject.Find("tray_onion").SetActive(false);
        GameManager.Instance.onion_pan.SetActive(true);
        GameManager.Instance.knife.SetActive(true);
         Utils.ZoomInOutModifier(GameManager.Instance.knife,0.5f,1.1f,1.1f,1.1f);
    }
    void garlic()
    {
        isgarlic = true;
        iTween.MoveTo(GameManager.Instance.celery_cut, iTween.Hash("x", 10.83f, "speed", 5.0f, "time", 1.0f));
        GameObject.Find("garlic").SetActive(false);
        GameManager.Instance.garlic_inpan.SetActive(true);
        GameManager.Instance.knife.SetActive(true);
         Utils.ZoomInOutModifier(GameManager.Instance.knife,0.5f,1.1f,1.1f,1.1f);
    }
	
	/// <summary>
	/// Performs one cut for the first vegetable whose flag is still true. The branch plays the
	/// knife sound, shows the bobbing knife and the animated cloud, waits two seconds, then swaps
	/// the pan sprite for the cut sprite. Its flag is cleared before the wait, so each branch is
	/// chosen once. For example, after Start the first call cuts chilli and slides mushroom in, and
	/// the fifth call cuts garlic. Once all five flags are false the coroutine ends without doing
	/// anything.
	/// </summary>
	IEnumerator knife()
	{
		if(ischilli)
		{
			GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
			ischilli=false;
			GameManager.Instance.knife_cutting.SetActive(true);
			GameManager.Instance.cloud.SetActive(true);
			// MoveFrom places knife_cutting at y 0.43 and animates it back to where it stands;
			// pingPong repeats that movement until the object is hidden after the wait. The
			// branches alternate between 0.43 and -0.43.
			iTween.MoveFrom(GameManager.Instance.knife_cutting,iTween.Hash("y",0.43f,"speed",5.0f,"time",1.0f,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
			// The idle knife is hidden during the cut so only the moving knife_cutting shows.
			GameManager.Instance.knife.SetActive(false);
			
			yield return new WaitForSeconds(2);
			
			GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
			GameManager.Instance.chilli_pan.SetActive(false);
			GameManager.Instance.chilli_cut.SetActive(true);
			GameManager.Instance.cloud.SetActive(false);
			GameManager.Instance.knife_cutting.SetActive(false);
			GameManager.Instance.knife.SetActive(false);
			// Sliding mushroom in here passes the board to the next vegetable; the later branches
			// do the same for tray_onion, tray_celery and garlic.
			iTween.MoveTo(GameObject.Find("mushroom"),iTween.Hash("x",-2.920487f,"speed",5.0f,"time",1.0f));
        }
        else if (ismashroom)
        {
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
            ismashroom = false;
            GameManager.Instance.knife_cutting.SetActive(true);
            GameManager.Instance.cloud.SetActive(true);
            iTween.MoveFrom(GameManager.Instance.knife_cutting, iTween.Hash("y", -0.43f, "speed", 5.0f, "time", 1.0f, "loopType", iTween.LoopType.pingPong));
            GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
            GameManager.Instance.knife.SetActive(false);

            yield return new WaitForSeconds(2);

            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
            GameManager.Instance.mashroom_pan.SetActive(false);
            GameManager.Instance.mashroom_cut.SetActive(true);
            GameManager.Instance.cloud.SetActive(false);
            GameManager.Instance.knife_cutting.SetActive(false);
            GameManager.Instance.knife.SetActive(false);
            iTween.MoveTo(GameObject.Find("tray_onion"), iTween.Hash("x", -2.920487f, "speed", 5.0f, "time", 1.0f));
        }
        else if (isonion)
        {
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
            isonion = false;
            GameManager.Instance.knife_cutting.SetActive(true);
            GameManager.Instance.cloud.SetActive(true);
            iTween.MoveFrom(GameManager.Instance.knife_cutting, iTween.Hash("y", 0.43f, "speed", 5.0f, "time", 1.0f, "loopType", iTween.LoopType.pingPong));
            GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
            GameManager.Instance.knife.SetActive(false);

            yield return new WaitForSeconds(2);

            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
            GameManager.Instance.onion_pan.SetActive(false);
            GameManager.Instance.onion_cut.SetActive(true);
            GameManager.Instance.cloud.SetActive(false);
            GameManager.Instance.knife_cutting.SetActive(false);
            GameManager.Instance.knife.SetActive(false);
            iTween.MoveTo(GameObject.Find("tray_celery"), iTween.Hash("x", -2.920487f, "speed", 5.0f, "time", 1.0f));
        }
        else if (iscelery)
        {
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
            iscelery = false;
            GameManager.Instance.knife_cutting.SetActive(true);
            GameManager.Instance.cloud.SetActive(true);
            iTween.MoveFrom(GameManager.Instance.knife_cutting, iTween.Hash("y", -0.43f, "speed", 5.0f, "time", 1.0f, "loopType", iTween.LoopType.pingPong));
            GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
            GameManager.Instance.knife.SetActive(false);

            yield return new WaitForSeconds(2);

            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
            GameManager.Instance.celery_pan.SetActive(false);
            GameManager.Instance.celery_cut.SetActive(true);
            GameManager.Instance.cloud.SetActive(false);
            GameManager.Instance.knife_cutting.SetActive(false);
            GameManager.Instance.knife.SetActive(false);
            iTween.MoveTo(GameObject.Find("garlic"), iTween.Hash("x", -2.920487f, "speed", 5.0f, "time", 1.0f));
        }
        else if (isgarlic)
        {
            GameObject.Find("sound_knife").GetComponent<AudioSource>().Play();
            isgarlic = false;
            GameManager.Instance.knife_cutting.SetActive(true);
            GameManager.Instance.cloud.SetActive(true);
            iTween.MoveFrom(GameManager.Instance.knife_cutting, iTween.Hash("y", 0.43f, "speed", 5.0f, "time", 1.0f, "loopType", iTween.LoopType.pingPong));
            GameManager.Instance.cloud.GetComponent<tk2dSpriteAnimator>().Play();
            GameManager.Instance.knife.SetActive(false);
            yield return new WaitForSeconds(2);

            GameObject.Find("sound_knife").GetComponent<AudioSource>().Stop();
            GameManager.Instance.garlic_inpan.SetActive(false);
            GameManager.Instance.garlic_cut.SetActive(true);
            GameManager.Instance.cloud.SetActive(false);
            GameManager.Instance.knife_cutting.SetActive(false);
            GameManager.Instance.knife.SetActive(false);
            // Last branch: no vegetable slides in; instead the next button, hidden since Start,
            // appears with the nice-job sound.
            GameManager.Instance.next.SetActive(true);
			GameObject.Find("sound_nicejob").GetComponent<AudioSource>().Play();
             Utils.ZoomInOutModifier(GameManager.Instance.next,0.5f,1.1f,1.1f,1.1f);
        }
		
	}
	/// <summary>
	/// Scene changes go by build index: home goes to 2, next to 12 and Restore to 11.
	/// </summary>
	void home()
	{
		GameObject.Find("btnpress").GetComponent<AudioSource>().Play();
		Application.LoadLevel(2);
	}
	
	void next()
	{
		GameObject.Find("btnpress").GetComponent<AudioSource>().Play();
        Application.LoadLevel(12);
	}
	void Restore(){
		Application.LoadLevel(11);
	}
}

/*
 * Counts splash launches in PlayerPrefs under rating_dialog, then chains two sprite animations.
 * When the taco clip completes, the fire clip plays with a heat sound. When that completes, the
 * sound stops and the scene after this one in build order loads.
 */
using UnityEngine;

public class SplashScene : MonoBehaviour {

    void Start()
    {
        // A missing key reads as 0, so the first launch stores 1.
        int i_count = PlayerPrefs.GetInt("rating_dialog", 0);
        i_count = i_count + 1;
        PlayerPrefs.SetInt("rating_dialog", i_count);
        GameObject.Find("taco").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("taco").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationComplete;
    }

    void Update()
    {

    }
    void OnAnimationComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        GameObject.Find("fire").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("sound_heat").GetComponent<AudioSource>().Play();
       GameObject.Find("fire").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnfireAnimationComplete;

    }

    void OnfireAnimationComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        GameObject.Find("sound_heat").GetComponent<AudioSource>().Stop();
        Application.LoadLevel(Application.loadedLevel + 1);

    }

}

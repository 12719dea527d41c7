/*
 * Makes hairstyling tools draggable with the same grab-offset logic as Drag. While the hairspray
 * is being dragged it plays its looping sound and sprite animation; on release, tools snap back to
 * fixed positions, and the hairspray stops and triggers sparkles. Move and up events are raised
 * for subscribers.
 */
using UnityEngine;
using System;
using DG.Tweening;
[RequireComponent(typeof(BoxCollider))]
public class DragHairstyle : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;
    private GameObject teeth;
    private GameObject teethdirt;
    GameObject toothbrush;
    tk2dSprite towel;
    private GameObject Btnclick;

    bool oprationdone = true;
    bool isarrowBrush = true;

    void OnMouseDown()
    {
        // The first press on the brush hides arrow_brush. The flag stops later presses from
        // repeating this, because GameObject.Find does not return inactive objects and would give
        // null once the arrow is hidden.
        if(gameObject==GameObject.Find("brush") && isarrowBrush)
        {
            GameObject.Find("arrow_brush").SetActive(false);
            isarrowBrush = false;
        }
        Btnclick = GameObject.Find("Btnpress");
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        
    }

    void OnMouseDrag()
    {
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 position = Camera.main.ScreenToWorldPoint(mousePos) + offset;
        transform.position = position;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        if (gameObject == GameObject.Find("brush"))
        {
        }
        if (gameObject == GameObject.Find("hairspray"))
        {
            // The spray sound is started only when it is not already playing, so it is not
            // restarted on every drag frame.
            if (!GameObject.Find("spray_sound").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("spray_sound").GetComponent<AudioSource>().Play();
            }
            GameObject.Find("hairspray").GetComponent<tk2dSpriteAnimator>().Play();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        // The reset branches are chained onto this check with else if, so tools snap back only
        // when nothing is subscribed to ActionUpEvent.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        else if (gameObject == GameObject.Find("brush"))
        {
            GameObject.Find("brush").transform.position = new Vector2(-1.518277f, -2.928105f);
        }
        else if (gameObject == GameObject.Find("pony"))
        {
            GameObject.Find("pony").transform.position = new Vector2(0.5015209f, -3.061082f);
        }
        else if (gameObject == GameObject.Find("pin"))
        {
            GameObject.Find("pin").transform.position = new Vector2(-0.4020357f, -3.011307f);
        }
        else if(gameObject == GameObject.Find("hairspray"))
        {
            GameObject.Find("spray_sound").GetComponent<AudioSource>().Stop();
            GameObject.Find("hairspray").GetComponent<tk2dSpriteAnimator>().Stop();
            sparklePlay();
            GameObject.Find("hairspray").transform.position = new Vector2(1.898122f, -2.410636f);
        }
    }

    /// <summary>
    /// sparklePlay sets the sparkles' sortingOrder to 15 so they draw above other sprites, then
    /// plays the particles and the sparkle sound.
    /// </summary>
    void sparklePlay()
    {
        GameObject.Find("sparkles").GetComponent<ParticleSystem>();

        GameObject.Find("sparkles").GetComponent<Renderer>().sortingOrder = 15;
        GameObject.Find("sparkles").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sparkles_sound").GetComponent<AudioSource>().Play();
    }
}

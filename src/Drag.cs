/*
 * Makes a spa tool draggable. OnMouseDown records the grab offset, OnMouseDrag moves the object
 * with the pointer and reacts by object name, and OnMouseUp snaps the tool back to a fixed resting
 * spot. Which branch runs is chosen by comparing this object with GameObject.Find results for
 * names such as Towel, brush or toothbrush. Progress is shared through flags on the GameManager
 * singleton (isshower, Renew, IsShave, towelcomplete, Showercomplete, Shavefoamcomplete), and
 * subscribers can hook the down, move and up events.
 */
using UnityEngine;
using System;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire for objects with a collider, so the attribute
/// makes Unity add a BoxCollider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    public  event Action ActionDownEvent;
    public  event Action ActionMoveEvent;
    public  event Action ActionUpEvent;

    private Vector3 screenPoint;
    /// <summary>
    /// This is the object position minus the pointer's world position at press time, and it is
    /// added back while dragging. Because of that the object keeps the spot where it was grabbed
    /// instead of jumping its centre onto the pointer.
    /// </summary>
    private Vector3 offset;
    private GameObject teeth;
    private GameObject teethdirt;
    GameObject toothbrush;
    tk2dSprite towel;
    private GameObject Btnclick;

    bool oprationdone = true;

    void OnMouseDown()
    {
        // The click-sound object is looked up only here, so the OnMouseUp branches that play its
        // AudioSource depend on a press having happened first.
        Btnclick = GameObject.Find("Btnpress");
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Identity checks compare this object with the first active object of that name, so the
        // behaviour follows the object's name in the scene, not this component.
        if(gameObject == GameObject.Find("Shower"))
        {
            GameManager.Instance.isshower = true;
        }
        // The cursor is hidden for the whole drag and shown again in OnMouseUp.
        Cursor.visible = false;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        if(gameObject == GameObject.Find("toothbrush"))
        {
            // Pressing the toothbrush moves the teeth object to y 0.3641264 at the start of
            // brushing.
            iTween.MoveTo(GameObject.Find("teeth"), iTween.Hash("y", 0.3641264f, "speed", 2f, "time", 1f));
        }
    }

    void OnMouseDrag()
    {
        // Looked up on every drag frame; the toothbrush branch below needs them. The dirt is
        // hidden until the toothbrush shows it, so it is looked up among inactive objects too.
        teeth = GameObject.Find("teeth");
        teethdirt = Array.Find(Resources.FindObjectsOfTypeAll<GameObject>(), o => o.name == "teethdirt");
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 position = Camera.main.ScreenToWorldPoint(mousePos) + offset;
        transform.position = position;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        if(gameObject == GameObject.Find("Towel"))
        {
            // The sprite switches to Spa_Towel2 once the towel is dragged above y -1.560032.
            // OnMouseUp sets it back to Spa_Towel1.
            if(GameObject.Find("Towel").transform.position.y > -1.560032f)
            {
                GameObject.Find("Towel").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Towel").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Spa_Towel2"));
            }
        }
        if(gameObject == GameObject.Find("brush"))
        {
            if (GameObject.Find("brush").transform.position.y > -1.911495f)
            {
                GameObject.Find("brush").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("brush").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("brush_03"));
            }
        }
        // Above y -1.911495 the toothbrush shows its in-use sprite and activates both teeth and
        // teethdirt, which were looked up at the top of this method.
        if (gameObject == GameObject.Find("toothbrush"))
        {
            if (GameObject.Find("toothbrush").transform.position.y > -1.911495f)
            {
                GameObject.Find("toothbrush").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("toothbrush").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("spasc_img_toothbrush 1"));
                teeth.SetActive(true);
                teethdirt.SetActive(true);
            }
        }
        // Renew is set on every drag frame of CreamSpunch. In OnMouseUp it is cleared only in the
        // Tube branch.
        if (gameObject == GameObject.Find("CreamSpunch"))
        {
            GameManager.Instance.Renew = true;
        }
        if (gameObject == GameObject.Find("tweezer"))
        {
            if (GameObject.Find("tweezer").transform.position.y > -1.911495f)
            {
            }
        }
        // Dragging the shelf brush above y -1.560032 sets IsShave and shows Spa_Faciel1. On
        // release the sprite returns to Spa_Faciel and Shavefoamcomplete is set.
        if (gameObject == GameObject.Find("BrushonShelf"))
        {
            if (GameObject.Find("BrushonShelf").transform.position.y > -1.560032f)
            {
                GameManager.Instance.IsShave = true;
                GameObject.Find("BrushonShelf").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("BrushonShelf").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Spa_Faciel1"));
            }
        }
    }

    /// <summary>
    /// Only the first matching branch of the else-if chain runs. Each branch puts its tool back at
    /// a fixed resting position and plays the click sound when GameManager.sound is on.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // Releasing the shower clears isshower, moves the shower back up and starts the drop-water
        // particles.
        if (gameObject == GameObject.Find("Shower"))
        {
            GameManager.Instance.isshower = false;
            GameObject.Find("Shower").transform.position = new Vector2(0.502679f, 7.938425f);
            GameManager.Instance.DropwaterParticalSystem.Play();
            if (GameManager.Instance.sound)
            {
                Btnclick.GetComponent<AudioSource>().Play();
            }
        }
        else if (gameObject == GameObject.Find("Towel"))
        {
            GameObject.Find("Towel").transform.position = new Vector2(1, -1.894328f);
            GameObject.Find("Towel").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Towel").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Spa_Towel1"));
            if (GameManager.Instance.sound)
            {
                Btnclick.GetComponent<AudioSource>().Play();
            }
            // The towel and brush branches both set towelcomplete and put Toweltime at 1.
            GameManager.Instance.towelcomplete = true;
            GameManager.Instance.Toweltime = 1;
        }
        else if (gameObject == GameObject.Find("tweezer"))
        {
            GameObject.Find("tweezer").transform.position = new Vector2(1, -2.9325f);
            if (GameManager.Instance.sound)
            {
                Btnclick.GetComponent<AudioSource>().Play();
            }
        }
        else if (gameObject == GameObject.Find("brush"))
        {
            GameObject.Find("brush").transform.position = new Vector2(-0.9f, -2.902872f);
            GameObject.Find("brush").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("brush").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("hairbrush"));
            if (GameManager.Instance.sound)
            {
                Btnclick.GetComponent<AudioSource>().Play();
            }
            GameManager.Instance.towelcomplete = true;
            GameManager.Instance.Toweltime = 1;
        }
        else if (gameObject == GameObject.Find("Spunch"))
        {
            // Spunch and Tube have no drag-time branch above; only their release does work here,
            // marking the shower done or clearing Renew.
            GameManager.Instance.Showercomplete = true;
            GameManager.Instance.BubbleParticalsystem.Stop();
            GameObject.Find("Spunch").transform.position = new Vector2(-0.9f, -2.438136f);
            if (GameManager.Instance.sound)
            {
                Btnclick.GetComponent<AudioSource>().Play();
            }
        }
        else if(gameObject == GameObject.Find("Tube"))
        {
            GameManager.Instance.Renew = false;
            GameObject.Find("Tube").transform.position = new Vector2(1, -2.603866f);
            if (GameManager.Instance.sound)
            {
                Btnclick.GetComponent<AudioSource>().Play();
            }
        }
        else if(gameObject == GameObject.Find("BrushonShelf"))
        {
            GameObject.Find("BrushonShelf").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("BrushonShelf").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Spa_Faciel"));
            GameManager.Instance.Shavefoamcomplete = true;
            GameObject.Find("BrushonShelf").transform.position = new Vector2(-0.9f, -2.603866f);
            if (GameManager.Instance.sound)
            {
                Btnclick.GetComponent<AudioSource>().Play();
            }
        }
        else if(gameObject == GameObject.Find("toothbrush"))
        {
            GameObject.Find("toothbrush").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("toothbrush").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("spasc_btn_toothbrush (2)"));
            GameObject.Find("toothbrush").transform.position = new Vector2(0.5f, -2.811134f);
            if (GameManager.Instance.sound)
            {
                Btnclick.GetComponent<AudioSource>().Play();
            }
        }
    }
}

// Stand-in for 2D Toolkit, the sprite renderer: blank placeholder sprites, a placeholder
// animation clip of one second and a button that sends its message on release. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

// A collection of blank placeholders: every name gets an id, the same name the same id.
public class tk2dSpriteCollectionData
{
    public readonly List<string> spriteNames = new List<string>();

    public int GetSpriteIdByName(string name)
    {
        if (!spriteNames.Contains(name))
        {
            spriteNames.Add(name);
        }
        return spriteNames.IndexOf(name);
    }
}

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);
    public tk2dSpriteCollectionData Collection;
    public int spriteId;
    public int SortingOrder;

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }

    // A blank placeholder is 0.6 x 0.6 before scaling.
    public Bounds GetBounds()
    {
        return new Bounds { size = new Vector3(0.6f * transform.localScale.x, 0.6f * transform.localScale.y) };
    }
}

public class tk2dSpriteAnimationClip
{
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    float endsAt = -1f;

    public bool Playing
    {
        get { return endsAt >= 0f; }
    }

    public void Play()
    {
        endsAt = Time.time + 1f;
    }

    public void Stop()
    {
        endsAt = -1f;
    }

    void Update()
    {
        if (Playing && Time.time >= endsAt)
        {
            Stop();
            if (AnimationCompleted != null)
            {
                AnimationCompleted(this, new tk2dSpriteAnimationClip());
            }
        }
    }
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        targetObject.SendMessage(messageName);
    }
}

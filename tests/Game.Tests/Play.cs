using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts every test from a fresh engine, fresh prefs and a fresh GameManager, with the player's
// scenes registered, the way the stand-in player starts.
public abstract class Play
{
    protected Play()
    {
        Host.Reset(null);
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Scenes.Register();
    }

    protected static GameManager Game
    {
        get { return GameManager.Instance; }
    }

    // Application.LoadLevel, then the frame that carries it out.
    protected static void Load(int level)
    {
        Application.LoadLevel(level);
        Host.Frame();
    }

    // Each name is tapped, each number waited for in seconds.
    protected static void Do(params object[] steps)
    {
        foreach (object step in steps)
        {
            if (step is string name)
            {
                Assert.True(Host.Tap(name), "tap " + name);
            }
            else
            {
                Host.Run(System.Convert.ToSingle(step));
            }
        }
    }

    protected static bool Active(string name)
    {
        return Find(name) != null;
    }

    protected static float Alpha(GameObject o)
    {
        return o.GetComponent<tk2dSprite>().color.a;
    }

    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    protected static string Sprite(string name)
    {
        tk2dSprite sprite = Find(name).GetComponent<tk2dSprite>();
        return sprite.Collection.spriteNames[sprite.spriteId];
    }
}

// The stand-in player: builds scene N (default 0) on the engine stand-in, then plays one command a
// line from standard input (see README). PlayerPrefs are kept in playerprefs.txt and screenshots
// in the working folder.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // Prefs are read from and written through to playerprefs.txt in the working folder, so
        // saved values carry over from one run to the next.
        Host.Reset("playerprefs.txt");
        Scenes.Register();
        Application.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 0);
        // LoadLevel only records the level; the end of this frame builds that scene, and the same
        // frame then calls Start on its scripts, whose Awake already ran as they were added,
        // before any Update.
        Host.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without an echo; every other line
            // is echoed after "> " before it runs.
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            try
            {
                Play(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("bad command: " + line);
            }
        }
    }

    static void Play(string[] word)
    {
        // RemoveEmptyEntries has already dropped repeated spaces, so "show  bg   x" gives rest "bg
        // x".
        string rest = string.Join(" ", word.Skip(1));
        switch (word[0])
        {
            case "load":
                Load(int.Parse(word[1]));
                break;
            case "spa":
                Load(Scenes.Spa);
                break;
            case "hair":
                Load(Scenes.Hair);
                break;
            case "tap":
                int n = word.Length;
                float x = 0f, y = 0f;
                // The last two words count as a point only when there are at least four words and
                // both parse: "tap veg 1 2" taps veg at world (1, 2), while "tap veg 1" taps an
                // object named "veg 1". If either fails to parse, the whole rest is the name.
                bool at = n >= 4 && float.TryParse(word[n - 2], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    && float.TryParse(word[n - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
                string name = at ? string.Join(" ", word.Skip(1).Take(n - 3)) : rest;
                Refused(name, at ? Host.Tap(name, new Vector3(x, y)) : Host.Tap(name));
                break;
            case "drag":
                // The name must be a single word here, unlike tap.
                Refused(word[1], Host.Drag(word[1], new Vector3(Number(word[2]), Number(word[3]))));
                break;
            case "back":
                Host.Press(KeyCode.Escape);
                break;
            case "wait":
                // Seconds become frames at 60 per second, rounded: "wait 0.5" runs 30 frames.
                Host.Run(Number(word[1]));
                break;
            case "show":
                Show(word.Length > 1 ? rest : null);
                break;
            default:
                Console.WriteLine("unknown command: " + word[0]);
                break;
        }
    }

    /// <summary>
    /// The level stays pending until a frame ends, so one frame is run here to build it.
    /// </summary>
    static void Load(int level)
    {
        Application.LoadLevel(level);
        Host.Frame();
    }

    static void Refused(string name, bool done)
    {
        if (!done)
        {
            // Find sees only active objects, so a missing or inactive name is reported as no such
            // object; otherwise Host refused it because the camera does not see its point, as with
            // objects parked at x = -10.
            Console.WriteLine(GameObject.Find(name) == null ? "no such active object: " + name : "off screen: " + name);
        }
    }

    static float Number(string s)
    {
        // Invariant culture makes a point the decimal separator whatever the machine's locale.
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    // One line per active object.
    static void Show(string only)
    {
        // Objects gives a copy in creation order, so the listing follows the order the scene
        // builder made them.
        foreach (GameObject o in Host.Objects())
        {
            if (!o.activeInHierarchy || (only != null && o.name != only))
            {
                continue;
            }
            Transform t = o.transform;
            // "0.##" keeps at most two decimals: -10 prints as -10, 1.234 as 1.23. Only the z
            // rotation and the x scale are shown.
            string line = string.Format(CultureInfo.InvariantCulture, "{0} x={1:0.##} y={2:0.##} rot={3:0.##} scale={4:0.##}", o.name, t.position.x, t.position.y, t.eulerAngles.z, t.localScale.x);
            tk2dSprite sprite = o.GetComponent<tk2dSprite>();
            if (sprite != null)
            {
                // A placeholder's starting id 0 names "blank"; an id the collection has no name
                // for, or a missing collection, prints as "#" and the id.
                string spriteName = sprite.Collection != null && sprite.spriteId < sprite.Collection.spriteNames.Count ? sprite.Collection.spriteNames[sprite.spriteId] : "#" + sprite.spriteId;
                line += string.Format(CultureInfo.InvariantCulture, " alpha={0:0.##} sprite={1}", sprite.color.a, spriteName);
            }
            tk2dButton button = o.GetComponent<tk2dButton>();
            if (button != null)
            {
                line += " button=" + button.messageName;
            }
            // A missing component gives null, which is not true, so the tag is left off.
            if (o.GetComponent<AudioSource>()?.isPlaying == true)
            {
                line += " sound";
            }
            if (o.GetComponent<ParticleSystem>()?.isPlaying == true)
            {
                line += " particles";
            }
            if (o.GetComponent<tk2dSpriteAnimator>()?.Playing == true)
            {
                line += " anim";
            }
            Console.WriteLine(line);
        }
    }
}

// The stand-in player's scenes (shared/SCENES.md): no scene file or art exists, so each build
// index gets blank placeholder objects at (0, 0), the game's scripts on an object "main" and
// tk2dButtons that send their message on release. Names listed as off start at x = -10, off
// screen, until a script slides them in.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// One collection shared by every placeholder and every final-scene dialog, kept for the whole
    /// run, so sprite ids stay the same across scene loads.
    /// </summary>
    public static readonly tk2dSpriteCollectionData Blank = new tk2dSpriteCollectionData();

    // Sprite id 0, which every placeholder shows until a script sets another.
    static Scenes()
    {
        // Registering "blank" first makes it id 0, the id a new tk2dSprite starts with, so show
        // prints sprite=blank; later names get ids 1, 2 and so on in the order they are first
        // asked for.
        Blank.GetSpriteIdByName("blank");
    }

    /// <summary>
    /// Starts with a space so it can be appended straight onto a button list; home and restore are
    /// in no object list, so Build makes placeholders for them from the button list.
    /// </summary>
    const string Kitchen = " home>home restore>Restore";
    /// <summary>
    /// Shared by the three final scenes through Final.
    /// </summary>
    const string FinalObjects = "DepthMask EatSound addon bbq bbq_taco bg btnpress eat ketchup ketchup_taco mustard mustard_taco sauce sharing sideorder sound_great veg1 veg2 veg3 restore";
    const string FinalButtons = "bbq>bbq ketchup>ketchup mustard>mustard sideorder>clipTap eat>EatButtonUp sharing>home restore>Restore";

    /// <summary>
    /// Fills Host.Scenes; Host runs a level's builder at the end of the frame that loaded it, after
    /// every object not kept by DontDestroyOnLoad is gone. Index 3 gets no builder, so loading it
    /// prints "level 3: no scene" and leaves only kept objects.
    /// </summary>
    public static void Register()
    {
        // Build takes space-separated lists: script type names to put on "main", placeholder
        // names, buttons as "object>message", and objects that start off screen.
        Host.Scenes[0] = () => Build("SplashScene", "taco fire sound_heat", "", "");
        Host.Scenes[1] = () =>
        {
            // These buttons send to the RatingDialog object instead of main; it gets the Rating
            // script only afterwards, which works because a message goes to whatever scripts the
            // target holds when the button is released.
            Dictionary<string, GameObject> made = Build("LockInApps", "RatingDialog", "rate>rateUs feedback>SendEmail", "", "RatingDialog");
            Add(made["RatingDialog"], "Rating");
            Add(made["rate"], "ButtonEffect");
        };
        Host.Scenes[2] = () =>
        {
            Dictionary<string, GameObject> made = Build("CharacterSelection", "back btnpress character1 character2 character3 character4 hand in_game_sound sound_great sparkles title_flavors veg1 veg2 veg3",
                "character1>Char1btnUp character2>Char2btnUp character3>Char3btnUp character4>Char4btnUp back>backbtnUp", "");
            Add(made["in_game_sound"], "BgSoundController");
            // The placeholder's AudioSource starts playing during the build, which prints "sound
            // in_game_sound" and makes show tag that object "sound".
            made["in_game_sound"].GetComponent<AudioSource>().Play();
        };
        Host.Scenes[4] = () => Build("RecipeScript", "recipe nxtbtn home", "nxtbtn>next home>home", "");
        // The four trays start off screen, so they cannot be tapped until a script moves them
        // where the camera sees them.
        Host.Scenes[5] = () => Build("ChickenCuttingScript", "btnpress chicken chicken_cut chicken_inpan cloud cocumber cocumber_cut cocumber_inpan coriander coriander_cut coriander_inpan garlic garlic_cut garlic_inpan knife knife_cutting nxtbtn sound_knife sound_nicejob tray_chicken tray_cocumber tray_coriander tray_garlic",
            "tray_chicken>chicken tray_garlic>garlic tray_coriander>coriander tray_cocumber>cocumber knife>knife nxtbtn>next" + Kitchen,
            "tray_chicken tray_garlic tray_coriander tray_cocumber");
        Host.Scenes[6] = () => Build("ChickenCookingScript", "btnpress chicken chicken2_pan chicken3_pan chicken4_pan chicken_pan chicken_tray fire lemon lemon_anim lemon_pan lemon_tray nxtbtn oil oil_drop oil_pan oil_particle other other_pan other_tray pepper pepper_pan salt salt_pan sound_drop sound_heat sound_nicejob sour_cream sourcream_pan spoon spoon2 stove_btn tacos",
            "stove_btn>stovebtn oil>oil chicken_tray>chicken other_tray>other sour_cream>sourcream salt>salt pepper>pepper lemon_tray>lemon spoon>spoon nxtbtn>next" + Kitchen,
            "oil chicken_tray other_tray sour_cream salt pepper lemon_tray");
        Host.Scenes[7] = () => Build("FinalScene", "bg btnpress final girl sparkles", "home>homeTap capture>CaptureTap share>fbTap", "");
        Host.Scenes[8] = () => Build("BeefCuttingScript", "beef beef_cut beef_pan btnpress cheese cheese_anim cheese_cut cheese_pan cloud knife knife_cutting lettuce lettuce_cut lettuce_pan nxtbtn shredder sound_knife sound_nicejob tray_beef tray_cheese tray_lettuce",
            "tray_beef>beef tray_lettuce>lettuce tray_cheese>cheese knife>knife nxtbtn>next" + Kitchen,
            "tray_beef tray_lettuce tray_cheese");
        // Two scripts go on main here.
        Host.Scenes[9] = () => Build("BeefCookingScript n_BeefCooking", "beef beef2_pan beef_pan btnpress chilli_pan fire lime lime_drop lime_pan nxtbtn oil oil_drop oil_pan oil_particle red_pan salt_pan sound_drop sound_heat sound_nicejob soya soya_drop soya_pan spoon spoon2 stove tacos tray_beef tray_chilli tray_red tray_salt",
            "stove>stovebtn oil>oil tray_beef>beef soya>soya lime>lime tray_chilli>chilli tray_salt>salt tray_red>red spoon>spoon nxtbtn>Next" + Kitchen,
            "oil tray_beef soya lime tray_chilli tray_salt tray_red");
        Host.Scenes[10] = () => Final("beefFinalrScript", "beefdialog");
        Host.Scenes[11] = () => Build("SaladCuttingScript", "btnpress celery celery_cut celery_pan chilli chilli_cut chilli_pan cloud garlic garlic_cut garlic_pan knife knife_cutting mushroom mushroom_cut mushroom_pan nxtbtn onion onion_cut onion_pan sound_knife sound_nicejob tray_celery tray_onion",
            "chilli>chilli mushroom>mushroom tray_onion>onion tray_celery>celery garlic>garlic knife>knife nxtbtn>next" + Kitchen,
            "chilli mushroom tray_onion tray_celery garlic");
        Host.Scenes[12] = () => Build("SaladCookingScript", "bean bean2 bean2_pan bean_pan btnpress celery celery_pan chilli chilli_pan cooked_1 cooked_2 cooked_3 garlic garlic_pan grill_on mashroom_pan mushroom nxtbtn off oil oil_drop oil_pan oil_particle on onion onion_pan sound_drop sound_heat sound_nicejob spoon spoon2 stock stock_drop stock_pan tacos tomato tomato_pan tray_celery tray_chilli tray_garlic tray_mushroom tray_onion",
            "on>on oil>oil tray_onion>onion tray_celery>celery tray_garlic>garlic spoon>spoon tray_mushroom>mushroom tray_chilli>chilli tomato>tomato stock>stock bean>bean bean2>bean2 off>off nxtbtn>next" + Kitchen,
            "oil tray_onion tray_celery tray_garlic tray_mushroom tray_chilli tomato stock bean bean2");
        Host.Scenes[13] = () => Final("saladFinalrScript", "saladdialog");
        Host.Scenes[14] = () => Build("FishingCuttingScript", "btnpress cabbage cabbage_cut cabbage_pan cloud corrainder_cut corrainder_pan corriander knife knife_cutting nxtbtn onion onion_cut onion_pan sound_knife sound_nicejob tray_cabbage tray_corriander tray_onion",
            "tray_cabbage>cabbage tray_corriander>corriander tray_onion>onion knife>knife nxtbtn>next" + Kitchen,
            "tray_cabbage tray_corriander tray_onion");
        // Here the object fork sends the message spoon, so an object's name and its message need
        // not match.
        Host.Scenes[15] = () => Build("SaladMixingScript", "btnpress cabbage cabbage_pan corriander corriander_pan fork fork2 lemon lemon_anim lemon_pan nxtbtn onion onion_pan salad_mixed sound_nicejob tacos tray_cabbage tray_corriander tray_lemon tray_onion",
            "tray_cabbage>cabbage tray_corriander>corriander tray_onion>onion tray_lemon>lemon fork>spoon nxtbtn>next" + Kitchen, "");
        Host.Scenes[16] = () => Build("FishMarinatingScript", "btnpress chilli chilli_pan fish_pan garlic garlic_pan mixed mixed2 nxtbtn oregano oregano_pan sound_nicejob spoon spoon2 tacos tray_fish",
            "chilli>chilli oregano>oregano garlic>garlic spoon>spoon tray_fish>fish nxtbtn>next" + Kitchen, "tray_fish");
        Host.Scenes[17] = () => Final("fishFinalrScript", "fishdialog");
        // The negative keys mean "load -1" builds the same scene as the spa command.
        Host.Scenes[Spa] = BuildSpa;
        Host.Scenes[Hair] = BuildHair;
    }

    // The library examples have no build index; these stand in for one.
    public const int Spa = -1, Hair = -2;

    /// <summary>
    /// No script goes on main; each of the nine tools gets Drag and sits on y = -3 at x = -6 + 1.5
    /// i, from -6 to 6, all inside the camera's half width of 5 × 800 / 480 ≈ 8.33, so every tool
    /// can be dragged.
    /// </summary>
    static void BuildSpa()
    {
        string[] tools = { "Shower", "Towel", "brush", "toothbrush", "CreamSpunch", "Spunch", "Tube", "BrushonShelf", "tweezer" };
        Dictionary<string, GameObject> made = Build("", "teeth teethdirt Btnpress dropwater bubbles " + string.Join(" ", tools), "", "");
        for (int i = 0; i < tools.Length; i++)
        {
            Add(made[tools[i]], "Drag");
            made[tools[i]].transform.position = new Vector3(-6f + 1.5f * i, -3f);
        }
        GameManager.Instance.DropwaterParticalSystem = made["dropwater"].GetComponent<ParticleSystem>();
        GameManager.Instance.BubbleParticalsystem = made["bubbles"].GetComponent<ParticleSystem>();
    }

    static void BuildHair()
    {
        // Four tools with DragHairstyle at x = -3, -1, 1 and 3 on y = -3, all in view.
        string[] tools = { "brush", "pony", "pin", "hairspray" };
        Dictionary<string, GameObject> made = Build("", "arrow_brush spray_sound sparkles sparkles_sound Btnpress " + string.Join(" ", tools), "", "");
        for (int i = 0; i < tools.Length; i++)
        {
            Add(made[tools[i]], "DragHairstyle");
            made[tools[i]].transform.position = new Vector3(-3f + 2f * i, -3f);
        }
    }

    static void Final(string script, string dialogScript)
    {
        Dictionary<string, GameObject> made = Build(script, FinalObjects, FinalButtons, "");
        foreach (string name in new[] { "bbq", "ketchup", "mustard" })
        {
            // A parent change keeps world position, and everything here sits at the origin, so the
            // sauces keep a zero offset and from now on move, hide and are destroyed along with
            // sauce.
            made[name].transform.parent = made["sauce"].transform;
        }
        // dialog is not in the returned dictionary and gets none of the placeholder components.
        MonoBehaviour dialog = Add(new GameObject("dialog"), dialogScript);
        // The fields are set by name through reflection, so the dialog script needs public
        // instance fields named collection and sortOrder whose types take the Blank collection and
        // the int 10.
        dialog.GetType().GetField("collection").SetValue(dialog, Blank);
        dialog.GetType().GetField("sortOrder").SetValue(dialog, 10);
    }

    /// <summary>
    /// Order: placeholders for the names, then for button objects not named, then main and its
    /// scripts, then buttons, then off-screen moves. A name listed twice makes two objects, and the
    /// dictionary keeps the later one.
    /// </summary>
    static Dictionary<string, GameObject> Build(string scripts, string names, string buttons, string off, string target = "main")
    {
        Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
        foreach (string name in names.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            made[name] = Placeholder(name);
        }
        foreach (string button in buttons.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            string name = button.Split('>')[0];
            // This is how the Kitchen buttons home and restore get their objects.
            if (!made.ContainsKey(name))
            {
                made[name] = Placeholder(name);
            }
        }
        GameObject main = new GameObject("main");
        // main is active, so adding a script runs its Awake at once (GameObject.Attach): every
        // placeholder already exists for it to find, but no button does yet, and Start waits for
        // Host's next StartNew.
        foreach (string script in scripts.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Add(main, script);
        }
        foreach (string button in buttons.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // A spec without '>' has no message part and throws IndexOutOfRangeException.
            string[] part = button.Split('>');
            tk2dButton tap = made[part[0]].AddComponent<tk2dButton>();
            // Any target other than "main" must be one of the names made above.
            tap.targetObject = target == "main" ? main : made[target];
            tap.messageName = part[1];
        }
        foreach (string name in off.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // x = -10 lies beyond the camera's half width of about 8.33, so Tap and Drag refuse
            // these until a script moves them; y is reset to 0 too.
            made[name].transform.position = new Vector3(-10f, 0f);
        }
        return made;
    }

    static GameObject Placeholder(string name)
    {
        // Every placeholder carries the same five components, so a script's GetComponent for any
        // of them finds one, and show can report sprite, sound, particles and anim for any object.
        GameObject o = new GameObject(name);
        o.AddComponent<tk2dSprite>().Collection = Blank;
        o.AddComponent<tk2dSpriteAnimator>();
        o.AddComponent<AudioSource>();
        o.AddComponent<ParticleSystem>();
        o.AddComponent<Renderer>();
        return o;
    }

    // Adds the game's script of that name.
    static MonoBehaviour Add(GameObject o, string script)
    {
        // The script is found by its plain type name in the assembly that holds GameManager; a
        // name with no such type gives null and the call below throws. AddComponent's constraint
        // needs a Component with a public parameterless constructor.
        Type type = typeof(GameManager).Assembly.GetType(script);
        return (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
    }
}

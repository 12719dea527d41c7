// Stand-in for the host program that runs the engine (the player on a device): frames at a fixed
// 60 per second, messages found by reflection as the engine finds them, coroutines, deferred
// Destroy and level loads, the scene builders it registers, and the taps, drags and keys a finger
// would give. The stand-in player and the tests drive the game only through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static int? pendingLevel;
        internal static int frame;

        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Build index to the builder of that scene's objects.
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();

        // Every line the stand-ins printed.
        public static readonly List<string> Log = new List<string>();

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
        }

        public static void Print(string line)
        {
            Log.Add(line);
            Console.WriteLine(line);
        }

        // Clears every object, coroutine, key, pending load and saved value; prefs are kept in the
        // named file from now on (null: in memory only).
        public static void Reset(string prefsFile)
        {
            foreach (GameObject o in objects.ToArray())
            {
                Kill(o);
            }
            destroyQueue.Clear();
            routines.Clear();
            Log.Clear();
            pendingLevel = null;
            frame = 0;
            Input.pressed = KeyCode.None;
            PlayerPrefs.Open(prefsFile);
        }

        public static void Frame()
        {
            frame++;
            StartNew();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (Time.time + 0.0001f >= routine.resumeAt)
                {
                    routines.Remove(routine);
                    if (!routine.owner.destroyed)
                    {
                        Step(routine);
                    }
                }
            }
            EndOfFrame();
            StartNew();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60f); i++)
            {
                Frame();
            }
        }

        // A finger on the object (at its own point, or at the given world point), then one frame.
        // Refused when the object is not active or lies off the camera's view.
        public static bool Tap(string name, Vector3? at = null)
        {
            GameObject target = Touchable(name);
            if (target == null)
            {
                return false;
            }
            Input.mousePosition = Camera.main.WorldToScreenPoint(at ?? target.transform.position);
            Message(target, "OnMouseDown");
            Message(target, "OnMouseUp");
            Frame();
            return true;
        }

        // Grabs the object, moves the finger to the world point over ten frames, lets go.
        public static bool Drag(string name, Vector3 to)
        {
            GameObject target = Touchable(name);
            if (target == null)
            {
                return false;
            }
            Vector3 from = Camera.main.WorldToScreenPoint(target.transform.position);
            Vector3 end = Camera.main.WorldToScreenPoint(to);
            Input.mousePosition = from;
            Message(target, "OnMouseDown");
            for (int i = 1; i <= 10; i++)
            {
                Input.mousePosition = new Vector3(from.x + (end.x - from.x) * i / 10f, from.y + (end.y - from.y) * i / 10f, from.z);
                Message(target, "OnMouseDrag");
                Frame();
            }
            Message(target, "OnMouseUp");
            Frame();
            return true;
        }

        // The key held for one frame (Escape is the Android back key).
        public static void Press(KeyCode key)
        {
            Input.pressed = key;
            Frame();
            Input.pressed = KeyCode.None;
        }

        public static IEnumerable<GameObject> Objects()
        {
            return objects.ToArray();
        }

        static GameObject Touchable(string name)
        {
            GameObject target = GameObject.Find(name);
            return target != null && Camera.Sees(target.transform.position) ? target : null;
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
            {
                foreach (Component c in o.components)
                {
                    if (c is MonoBehaviour behaviour)
                    {
                        found.Add(behaviour);
                    }
                }
            }
            return found;
        }

        static void StartNew()
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    Awake(behaviour);
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
        }

        internal static void Awake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
        }

        internal static void Message(GameObject target, string method)
        {
            foreach (Component c in target.components.ToArray())
            {
                if (c is MonoBehaviour behaviour)
                {
                    Send(behaviour, method);
                }
            }
        }

        // Calls the method of that name, private ones included; one that returns IEnumerator is
        // started as a coroutine. An exception is printed and the frame goes on, as in the engine.
        static void Send(MonoBehaviour behaviour, string method)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo info))
            {
                info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                methods[(type, method)] = info;
            }
            if (info == null)
            {
                return;
            }
            try
            {
                if (info.Invoke(behaviour, null) is IEnumerator body)
                {
                    StartCoroutine(behaviour, body);
                }
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, type.Name + "." + method);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Step(new Routine { owner = owner, body = body });
        }

        static void Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Report(e, routine.owner.GetType().Name);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = Time.time + (wait != null ? wait.seconds : Time.deltaTime / 2f);
            routines.Add(routine);
        }

        static void Report(Exception e, string where)
        {
            Print("exception " + e.GetType().Name + " in " + where + ": " + e.Message);
        }

        static void EndOfFrame()
        {
            KillQueued();
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                foreach (GameObject o in objects.ToArray())
                {
                    if (!Kept(o))
                    {
                        Kill(o);
                    }
                }
                Application.loadedLevel = level;
                if (Scenes.TryGetValue(level, out Action build))
                {
                    Print("level " + level);
                    build();
                }
                else
                {
                    Print("level " + level + ": no scene");
                }
                KillQueued();
            }
        }

        // Carries out the destroys asked for so far, in the order they were asked.
        static void KillQueued()
        {
            Object[] doomed = destroyQueue.ToArray();
            destroyQueue.Clear();
            foreach (Object o in doomed)
            {
                Kill(o);
            }
        }

        static bool Kept(GameObject o)
        {
            return o.kept || (o.transform.parent != null && Kept(o.transform.parent.gameObject));
        }

        static void Kill(Object o)
        {
            if (o.destroyed)
            {
                return;
            }
            o.destroyed = true;
            if (o is GameObject gameObject)
            {
                while (gameObject.transform.childCount > 0)
                {
                    Transform child = gameObject.transform.GetChild(0);
                    child.parent = null;
                    Kill(child.gameObject);
                }
                gameObject.transform.parent = null;
                foreach (Component c in gameObject.components)
                {
                    c.destroyed = true;
                }
                objects.Remove(gameObject);
            }
            else
            {
                Component component = (Component)o;
                component.gameObject.components.Remove(component);
            }
        }
    }
}

// Stand-in for the Unity engine's player loop: Awake, Start, Update and OnDestroy, coroutines, time
// and scene loading. The host calls Engine to register scenes and to run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public float until;
        }

        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string next_scene;
        static int frame;
        static float time;

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>Destroys every object, kept ones included, and stops every coroutine.</summary>
        public static void Reset()
        {
            Destroy(o => true);
            routines.Clear();
            next_scene = null;
        }

        public static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                // Awake runs here, at the start of the next frame once the object is active,
                // unlike Unity, which calls it as soon as an active object is created or its scene
                // loads.
                if (!b.awoken && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.awoken && !b.started && Running(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && Running(b))
                {
                    Call(b, "Update");
                }
            }
            Resume(r => r.steps.Current == null ? r.frame < frame : r.steps.Current is WaitForSeconds && time >= r.until);
            Resume(r => r.steps.Current is WaitForEndOfFrame);
            Input.keyDown = KeyCode.None;
            if (next_scene != null)
            {
                string name = next_scene;
                next_scene = null;
                Destroy(o => !Root(o).kept);
                Catch(scenes[name]);
            }
        }

        /// <summary>Runs an action for a script; an exception is printed and the game goes on.</summary>
        internal static void Catch(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                e = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }

        internal static void LoadScene(string name)
        {
            if (scenes.ContainsKey(name))
            {
                next_scene = name;
            }
            else
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded");
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Step(new Routine { owner = owner, steps = steps });
        }

        static bool Running(Behaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy && !b.destroyed;
        }

        static void Call(MonoBehaviour b, string message)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
            {
                Catch(() => method.Invoke(b, null));
            }
        }

        static void Step(Routine r)
        {
            bool more = false;
            Catch(() => more = r.steps.MoveNext());
            routines.Remove(r);
            if (more)
            {
                r.frame = frame;
                r.until = time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
                routines.Add(r);
            }
        }

        static void Resume(Func<Routine, bool> ready)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(r);
                }
                else if (ready(r))
                {
                    Step(r);
                }
            }
        }

        static GameObject Root(GameObject o)
        {
            return o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
        }

        internal static void Destroy(GameObject target)
        {
            Destroy(o => Within(o, target));
        }

        static bool Within(GameObject o, GameObject target)
        {
            return ReferenceEquals(o, target) || o.transform.parent != null && Within(o.transform.parent.gameObject, target);
        }

        /// <summary>Marks the objects destroyed, then sends OnDestroy to each of their scripts that had woken.</summary>
        static void Destroy(Predicate<GameObject> which)
        {
            foreach (GameObject o in objects.Where(o => which(o)))
            {
                o.dead = true;
            }
            foreach (MonoBehaviour b in behaviours.Where(b => b.awoken && b.destroyed).ToArray())
            {
                Call(b, "OnDestroy");
            }
            objects.RemoveAll(o => o.dead);
            behaviours.RemoveAll(b => b.destroyed);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly a thirtieth of a second in this stub, unlike Unity, where
        /// deltaTime follows the real time between frames.
        /// </summary>
        public static float deltaTime => 1f / 30f;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}

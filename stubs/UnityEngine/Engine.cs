/*
 * Stands in for the Unity player's loop, which runs the game on a device. PlayFrame plays one frame
 * of the loaded scene: Awake, Start, trigger contacts, Update, due Invokes and coroutines, then a
 * scene load that was asked for. Reset empties the engine between runs.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static void PlayFrame(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            Time.frameCount++;
            // Awake waits for the next PlayFrame here, while Unity calls it as soon as a component
            // is added to an active object.
            foreach (MonoBehaviour mb in Active<MonoBehaviour>())
            {
                if (!mb.awoken)
                {
                    mb.awoken = true;
                    Send(mb, "Awake");
                }
            }
            foreach (MonoBehaviour mb in Active<MonoBehaviour>())
            {
                if (mb.awoken && !mb.started && mb.enabled && !mb.destroyed)
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            }
            // Here any two enabled colliders on different objects fire OnTriggerEnter2D, with no
            // Rigidbody2D or isTrigger needed as in Unity, and no OnTriggerStay2D or
            // OnTriggerExit2D is ever sent.
            Contacts();
            foreach (MonoBehaviour mb in Active<MonoBehaviour>())
            {
                if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed)
                {
                    Send(mb, "Update");
                }
            }
            foreach (var invoke in invokes.FindAll(i => i.time <= Time.time))
            {
                invokes.Remove(invoke);
                if (!invoke.owner.destroyed)
                {
                    Send(invoke.owner, invoke.method);
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(coroutine);
                }
                else if (coroutine.Due && !coroutine.Step())
                {
                    coroutines.Remove(coroutine);
                }
            }
            Input.EndFrame();
            SceneManager.EndFrame();
        }

        public static void Reset()
        {
            Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
            Input.Reset();
            SceneManager.Reset();
            Handheld.vibrateCount = 0;
        }

        // Destroys every object of the loaded scene.
        internal static void Clear()
        {
            foreach (GameObject go in objects.ToArray())
            {
                Object.Destroy(go);
            }
            invokes.Clear();
            coroutines.Clear();
            touching.Clear();
        }

        // The components of type T on the active objects, in the order they were made.
        static List<T> Active<T>() where T : Component
        {
            List<T> list = new List<T>();
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    list.AddRange(go.components.FindAll(c => c is T).ConvertAll(c => (T)c));
                }
            }
            return list;
        }

        internal static List<Collider2D> Colliders()
        {
            return Active<Collider2D>().FindAll(c => c.enabled);
        }

        // OnTriggerEnter2D goes to both objects when two colliders begin to overlap.
        static void Contacts()
        {
            List<Collider2D> cols = Colliders();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
            {
                for (int j = i + 1; j < cols.Count; j++)
                {
                    if (cols[i].gameObject != cols[j].gameObject && cols[i].bounds.Intersects(cols[j].bounds))
                    {
                        now.Add((cols[i], cols[j]));
                        if (!touching.Contains((cols[i], cols[j])))
                        {
                            entered.Add((cols[i], cols[j]));
                        }
                    }
                }
            }
            touching = now;
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                SendAll(a.gameObject, "OnTriggerEnter2D", b);
                SendAll(b.gameObject, "OnTriggerEnter2D", a);
            }
        }

        static void SendAll(GameObject go, string method, object arg)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    Send(mb, method, arg);
                }
            }
        }

        static void Send(MonoBehaviour mb, string method, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
            for (System.Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(flags | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                    {
                        m.Invoke(mb, flags, null, args, null);
                        return;
                    }
                }
            }
        }
    }
}

// Stand-in for the Unity engine (no registry serves it): the frame loop, physics and messages,
// and what the host needs: scene builders, frames, waits, taps, prefabs and the live objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // one frame is 0.02 s of game time
        internal const float step = 0.02f;
        const double soon = 1e-4;

        internal class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; }
        internal class Due { public GameObject target; public MonoBehaviour owner; public string method; public double at; public float repeat; }

        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> log = new List<string>();
        public static bool quit;
        internal static double time;
        internal static string pendingLevel;
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Due> invokes = new List<Due>(), destroys = new List<Due>();
        static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
        static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        // one line per event
        internal static void Print(string line)
        {
            log.Add(line);
            Console.WriteLine(line);
        }

        // replaces every scene object with what the builder for that name makes
        public static void Load(string name)
        {
            foreach (GameObject o in objects) o.destroyed = true;
            objects.Clear(); routines.Clear(); invokes.Clear(); destroys.Clear(); contacts.Clear(); awoken.Clear(); started.Clear();
            pendingLevel = null;
            quit = false;
            Print("scene " + name);
            scenes[name]();
            Wake();
        }

        // takes a built object out of the scene as a prefab that Resources.Load finds by its name
        public static GameObject Prefab(GameObject o)
        {
            objects.Remove(o);
            Resources.prefabs[o.name] = o;
            return o;
        }

        // the mouse at the object's position, button down for one frame
        public static void Tap(GameObject o)
        {
            Input.mousePosition = o.transform.position;
            Input.buttonDown = true;
            Frame();
            Input.buttonDown = false;
        }

        public static void Wait(float seconds)
        {
            for (int n = (int)Math.Round(seconds / step); n > 0 && !quit; n--) Frame();
        }

        public static void Frame()
        {
            time += step * Time.timeScale;
            Wake();
            foreach (MonoBehaviour b in Behaviours()) Call(b, "FixedUpdate");
            Physics();
            foreach (MonoBehaviour b in Behaviours()) Call(b, "Update");
            foreach (Routine r in routines.FindAll(r => r.at <= time + soon))
                if (Active(r.owner)) Advance(r); else routines.Remove(r);
            foreach (Due d in invokes.FindAll(d => d.at <= time + soon))
            {
                if (d.repeat < 0) invokes.Remove(d); else d.at += d.repeat;
                Call(d.owner, d.method);
            }
            foreach (Due d in destroys.FindAll(d => d.at <= time + soon))
            {
                destroys.Remove(d);
                foreach (GameObject o in objects.FindAll(o => o.Under(d.target)))
                {
                    o.destroyed = true;
                    objects.Remove(o);
                }
            }
            // what came alive this frame wakes now, so the host sees it as the next frame will
            if (pendingLevel != null) Load(pendingLevel); else Wake();
        }

        // Awake, then Start, for behaviours now active that have not had it
        static void Wake()
        {
            foreach (MonoBehaviour b in Behaviours()) if (Active(b) && awoken.Add(b)) Call(b, "Awake");
            foreach (MonoBehaviour b in Behaviours()) if (Active(b) && awoken.Contains(b) && started.Add(b)) Call(b, "Start");
        }

        static List<MonoBehaviour> Behaviours() { return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList(); }

        static bool Active(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

        static bool Live(Collider2D c) { return c.enabled && c.gameObject.activeInHierarchy; }

        internal static List<Collider2D> Colliders() { return objects.SelectMany(o => o.components).OfType<Collider2D>().Where(Live).ToList(); }

        static Vector2 Half(Collider2D c) { return new Vector2(c.size.x * Math.Abs(c.transform.localScale.x) / 2, c.size.y * Math.Abs(c.transform.localScale.y) / 2); }

        // whether the collider's box meets a box of the given half size around p
        internal static bool Overlap(Collider2D c, Vector3 p, Vector2 half)
        {
            Vector2 own = Half(c);
            return Math.Abs(c.transform.position.x - p.x) <= own.x + half.x && Math.Abs(c.transform.position.y - p.y) <= own.y + half.y;
        }

        // bodies gain gravity and move; each new contact sends one message to both objects
        static void Physics()
        {
            float dt = step * Time.timeScale;
            foreach (GameObject o in objects.FindAll(o => o.activeInHierarchy))
            {
                Rigidbody2D body = (Rigidbody2D)o.GetComponent(typeof(Rigidbody2D));
                if (body == null) continue;
                body.velocity.x += Physics2D.gravity.x * dt;
                body.velocity.y += Physics2D.gravity.y * dt;
                o.transform.position.x += body.velocity.x * dt;
                o.transform.position.y += body.velocity.y * dt;
            }
            List<Collider2D> all = Colliders();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    if (a.GetComponent(typeof(Rigidbody2D)) == null && b.GetComponent(typeof(Rigidbody2D)) == null) continue;
                    if (!Live(a) || !Live(b) || !Overlap(a, b.transform.position, Half(b))) contacts.Remove((a, b));
                    else if (!contacts.Add((a, b))) continue;
                    else if (a.isTrigger || b.isTrigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter2D", b);
                        Send(b.gameObject, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                        Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                    }
                }
        }

        internal static void Send(GameObject o, string message, object value = null)
        {
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Call(b, message, value);
        }

        // calls a message by reflection; one that returns IEnumerator is started as a coroutine
        static void Call(MonoBehaviour b, string message, object value = null)
        {
            MethodInfo m = b.GetType().GetMethod(message);
            if (m == null || !Active(b)) return;
            object result = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
            if (result is IEnumerator routine) b.StartCoroutine(routine);
        }

        // runs a coroutine up to its next yield
        internal static void Advance(Routine r)
        {
            routines.Remove(r);
            if (!r.body.MoveNext()) return;
            r.at = time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
            routines.Add(r);
        }
    }
}

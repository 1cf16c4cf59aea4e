// Stand-in for the Unity engine, not the engine itself: the scene, the frame loop and level
// loading, which the host (example/) drives. Messages are found by name and called even when private.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static string levelToLoad;
        static readonly Dictionary<string, Action> setups = new Dictionary<string, Action>();
        static readonly HashSet<(BoxCollider, BoxCollider)> overlapping = new HashSet<(BoxCollider, BoxCollider)>();
        static GameObject hovered;

        public static bool quit;

        // The active objects of the scene, in the order they were made.
        public static List<GameObject> Live() { return objects.FindAll(g => !g.Gone && g.activeInHierarchy); }

        internal static IEnumerable<T> Live<T>() where T : Component { return Live().SelectMany(g => g.components.OfType<T>()); }

        // The colliders that triggers and raycasts see: live and enabled.
        internal static IEnumerable<BoxCollider> Colliders() { return Live<BoxCollider>().Where(b => b.enabled); }

        public static void Register(string level, Action setup) { setups[level] = setup; }

        // Starts afresh with the named level, dropping every object, kept ones too.
        public static void Boot(string level)
        {
            objects.Clear();
            scripts.Clear();
            overlapping.Clear();
            hovered = null;
            quit = false;
            Load(level);
        }

        static void Load(string level)
        {
            objects.RemoveAll(g => !g.Kept);
            scripts.RemoveAll(s => !s.gameObject.Kept);
            Application.loadedLevelName = level;
            setups[level]();
        }

        public static void Frame(Touch[] touches = null, KeyCode key = KeyCode.None)
        {
            Input.touches = touches ?? new Touch[0];
            Input.key = key;
            // Every frame lasts exactly 1/60 s here, unlike Unity, where deltaTime is the measured
            // length of the last frame.
            Time.deltaTime = 1 / 60f;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour s in Running(false))
            {
                s.started = true;
                Send(s, "Start");
            }
            PhysicsStep();
            Mouse();
            foreach (MonoBehaviour s in Running(true))
            {
                Send(s, "Update");
            }
            foreach (MonoBehaviour s in Running(true))
            {
                Send(s, "LateUpdate");
            }
            objects.RemoveAll(g => g.Gone);
            scripts.RemoveAll(s => s.Gone);
            if (levelToLoad != null)
            {
                string level = levelToLoad;
                levelToLoad = null;
                Load(level);
            }
        }

        static List<MonoBehaviour> Running(bool started)
        {
            return scripts.FindAll(s => s.started == started && s.enabled && !s.Gone && s.gameObject.activeInHierarchy);
        }

        static void PhysicsStep()
        {
            foreach (Rigidbody body in Live<Rigidbody>())
            {
                // Bodies move by their velocity alone. Unlike a Unity Rigidbody, which falls under
                // gravity by default, nothing here pulls them down or stops them.
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            }
            List<BoxCollider> boxes = Colliders().ToList();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    Vector3 aMin = a.Min, aMax = a.Max, bMin = b.Min, bMax = b.Max;
                    // Overlap is tested on axis-aligned boxes, and only OnTriggerEnter is sent,
                    // once when a pair starts to overlap. Unlike Unity, there is no OnTriggerStay,
                    // OnTriggerExit or collision message, and solid boxes pass through each other.
                    bool overlap = aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y && aMin.z < bMax.z && bMin.z < aMax.z;
                    if (!overlap)
                    {
                        overlapping.Remove((a, b));
                    }
                    else if (overlapping.Add((a, b)) && (a.isTrigger || b.isTrigger) && (a.rigidbody != null || b.rigidbody != null))
                    {
                        SendAll(a.gameObject, "OnTriggerEnter", b);
                        SendAll(b.gameObject, "OnTriggerEnter", a);
                    }
                }
            }
        }

        // The first touch acts as the mouse.
        static void Mouse()
        {
            GameObject hit = null;
            Camera cam = Camera.main;
            if (Input.touchCount > 0 && cam != null && Physics.Raycast(cam.ScreenPointToRay(Input.GetTouch(0).position), out RaycastHit h))
            {
                hit = h.transform.gameObject;
            }
            if (hovered != null && hovered != hit)
            {
                SendAll(hovered, "OnMouseExit");
            }
            if (hit != null)
            {
                if (hit != hovered)
                {
                    SendAll(hit, "OnMouseEnter");
                }
                SendAll(hit, "OnMouseOver");
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    SendAll(hit, "OnMouseDown");
                }
            }
            hovered = hit;
        }

        static void SendAll(GameObject g, string message, params object[] args)
        {
            foreach (MonoBehaviour s in scripts.FindAll(s => s.gameObject == g && !s.Gone))
            {
                Send(s, message, args);
            }
        }

        // An exception is written to standard error and the frame goes on.
        static void Send(MonoBehaviour s, string message, params object[] args)
        {
            MethodInfo m = s.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(s, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}

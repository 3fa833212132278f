// Stand-in for the Unity player: the host's side. A host (the example or a test) builds a scene's
// objects, then calls Frame; input and mouse events are given through Hover, Click, Hold and
// Release. Scripts are called by name, as Unity does, through reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static bool inFrame;
        internal static bool mouseDown;
        internal static string activeScene = "";
        internal static string pendingScene;
        private static int scripts;
        private static int frameCount;
        private static GameObject hovered;
        private static GameObject lastHovered;
        private static GameObject clicked;

        /// <summary>Runs one frame: Awake and Start for new scripts, mouse events, Update, coroutines, LateUpdate.</summary>
        public static void Frame(float deltaTime = 0.02f)
        {
            Time.deltaTime = deltaTime;
            frameCount++;
            scripts++;
            inFrame = true;
            try
            {
                // New scripts get Awake here at the start of the next frame, not during
                // AddComponent or Instantiate as in Unity.
                List<MonoBehaviour> fresh = Behaviours(false).Where(b => !b.awoken).ToList();
                foreach (MonoBehaviour b in fresh)
                {
                    b.awoken = true;
                    Call(b, "Awake", null);
                }
                foreach (MonoBehaviour b in Behaviours(true).Where(b => !b.started).ToList())
                {
                    if (!Running(b)) continue;
                    b.started = true;
                    Call(b, "Start", null);
                }
                // Mouse events go to the hovered object with or without a collider, where Unity
                // needs one on the object.
                Mouse();
                Send("Update");
                StepCoroutines();
                Send("LateUpdate");
            }
            finally
            {
                scripts--;
                inFrame = false;
                mouseDown = false;
            }
            foreach (GameObject go in doomed.ToList()) Destroy(go);
            doomed.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
        }

        /// <summary>The mouse rests over this object (OnMouseOver each frame, OnMouseExit once it leaves).</summary>
        public static void Hover(GameObject target)
        {
            hovered = target;
        }

        /// <summary>A left click on the object in the next frame.</summary>
        public static void Click(GameObject target)
        {
            hovered = target;
            clicked = target;
        }

        public static void Hold(KeyCode key)
        {
            keys.Add(key);
        }

        public static void Release(KeyCode key)
        {
            keys.Remove(key);
        }

        /// <summary>Takes an object out of the scene, to serve as the original of Instantiate.</summary>
        public static void Prefab(GameObject original)
        {
            Remove(original);
        }

        /// <summary>Empties the scene, the coroutines and the input.</summary>
        public static void Reset()
        {
            Load(activeScene);
            keys.Clear();
            pendingScene = null;
        }

        internal static bool FromScript { get { return scripts > 0; } }

        internal static void Load(string scene)
        {
            foreach (GameObject g in objects) g.inScene = false;
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            hovered = lastHovered = clicked = null;
            activeScene = scene;
        }

        internal static void Add(GameObject go)
        {
            go.inScene = true;
            objects.Add(go);
        }

        internal static void Destroy(GameObject go)
        {
            go.transform.SetParent(null);
            Remove(go);
        }

        internal static void Remove(GameObject go)
        {
            go.inScene = false;
            objects.Remove(go);
            coroutines.RemoveAll(c => c.owner.gameObject == go);
            foreach (Transform child in go.transform.children) Remove(child.gameObject);
        }

        internal static IEnumerable<GameObject> Active()
        {
            return objects.Where(g => g.activeInHierarchy);
        }

        private static IEnumerable<MonoBehaviour> Behaviours(bool enabledOnly)
        {
            return Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !enabledOnly || b.enabled);
        }

        private static bool Running(MonoBehaviour b)
        {
            return b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy;
        }

        private static void Send(string message)
        {
            foreach (MonoBehaviour b in Behaviours(true).Where(b => b.started).ToList())
            {
                if (Running(b)) Call(b, message, null);
            }
        }

        private static void Mouse()
        {
            GameObject over = hovered != null && hovered.inScene && hovered.activeInHierarchy ? hovered : null;
            if (lastHovered != null && lastHovered != over && lastHovered.inScene)
            {
                SendMouse(lastHovered, "OnMouseExit");
            }
            lastHovered = over;
            if (over == null) return;
            if (clicked == over)
            {
                clicked = null;
                mouseDown = true;
                SendMouse(over, "OnMouseDown");
            }
            SendMouse(over, "OnMouseOver");
        }

        private static void SendMouse(GameObject target, string message)
        {
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
            {
                if (Running(b)) Call(b, message, null);
            }
        }

        /// <summary>Calls a script's method by name; an IEnumerator it returns runs as a coroutine.</summary>
        internal static void Call(MonoBehaviour b, string name, object value)
        {
            MethodInfo method = Method(b.GetType(), name);
            if (method == null) return;
            object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
            object result;
            scripts++;
            try
            {
                result = method.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                // A script's exception leaves Frame and skips the rest of that frame's calls;
                // Unity logs it and goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            finally
            {
                scripts--;
            }
            if (result is IEnumerator routine) StartCoroutine(b, routine);
        }

        private static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                }
                methods[(type, name)] = method;
            }
            return method;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            if (Advance(c)) coroutines.Add(c);
            return c;
        }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        private static bool Advance(Coroutine c)
        {
            bool more;
            scripts++;
            try
            {
                more = c.routine.MoveNext();
            }
            finally
            {
                scripts--;
            }
            if (more && c.routine.Current is WaitForSeconds wait)
            {
                c.waitLeft = wait.seconds;
            }
            c.frame = frameCount;
            return more;
        }

        private static void StepCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!coroutines.Contains(c)) continue;
                if (!c.owner.gameObject.inScene || !c.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(c);
                    continue;
                }
                object current = c.routine.Current;
                if (c.frame == frameCount) continue;
                if (current is WaitForSeconds)
                {
                    c.waitLeft -= Time.deltaTime;
                    if (c.waitLeft > 1e-5f) continue;
                }
                else if (current is CustomYieldInstruction custom && custom.keepWaiting)
                {
                    continue;
                }
                if (!Advance(c)) coroutines.Remove(c);
            }
        }
    }
}

// Stand-in for the engine's player loop: what a host needs to play a scene without the engine. It keeps the
// loaded scene, advances frames with a given time step (Start, Update, coroutines, then destroys and a
// requested scene load), makes prefab assets, presses the mouse for a frame, and reads back what went out to
// the device: opened URLs, analytics events, shares and the recording state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace StandIn
{
    public static class Host
    {
        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double until;
        }

        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Transform> assets = new List<Transform>();
        internal static readonly List<UnityEngine.Object> doomed = new List<UnityEngine.Object>();
        internal static string pendingScene;
        internal static string activeScene = "";
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static double clock;

        public static readonly List<string> Urls = new List<string>();
        public static readonly List<(string name, Dictionary<string, object> data)> Events = new List<(string, Dictionary<string, object>)>();
        public static readonly List<(string text, string url, string image)> Shares = new List<(string, string, string)>();
        public static readonly List<Exception> Errors = new List<Exception>();
        public static string ReproToken;
        public static bool Recording;

        // Called with the scene's name when a scene load takes place, for the host to build its content.
        public static Action<string> SceneLoaded;

        // Empties the scene, the clock, the saved preferences and the records, and makes the named scene active.
        public static void Reset(string scene)
        {
            roots.Clear();
            assets.Clear();
            doomed.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            Urls.Clear();
            Events.Clear();
            Shares.Clear();
            Errors.Clear();
            ReproToken = null;
            Recording = false;
            SceneLoaded = null;
            pendingScene = null;
            activeScene = scene;
            frame = 0;
            clock = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            Input.mousePosition = new Vector3();
            Input.buttonDown = false;
            Application.targetFrameRate = -1;
            UnityEngine.Random.source = new System.Random(0);
        }

        // An object outside the scene, to hand to scripts as a prefab.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, assets);
        }

        public static void MoveMouse(Vector3 position)
        {
            Input.mousePosition = position;
        }

        // One frame with the mouse button pressed.
        public static void Press(float deltaTime = 1f / 60f)
        {
            Input.buttonDown = true;
            Frame(deltaTime);
            Input.buttonDown = false;
        }

        public static void Run(float seconds, float deltaTime = 1f / 60f)
        {
            for (double end = clock + seconds - 1e-6; clock < end;)
            {
                Frame(deltaTime);
            }
        }

        /// <summary>
        /// Only Start and Update are sent here; Unity also sends Awake, OnEnable, LateUpdate and
        /// other messages, which scripts run under this host never receive.
        /// </summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            frame++;
            clock += deltaTime;
            Time.deltaTime = deltaTime;
            Time.time = (float)clock;

            List<MonoBehaviour> scripts = Scene().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                if (Live(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.started))
            {
                if (Live(script))
                {
                    Call(script, "Update");
                }
            }
            foreach (Routine routine in routines.ToList())
            {
                if (!Live(routine.owner))
                {
                    routines.Remove(routine);
                }
                else if (routine.frame < frame && clock + 1e-6 >= routine.until && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }

            foreach (UnityEngine.Object obj in doomed.ToList())
            {
                Remove(obj);
            }
            doomed.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                foreach (Transform root in roots.ToList())
                {
                    Remove(root.gameObject);
                }
                routines.Clear();
                activeScene = scene;
                Console.WriteLine("Scene " + scene);
                SceneLoaded?.Invoke(scene);
            }
        }

        // Delivers a message from the device to a script's method, as a native plugin does.
        public static void SendMessage(GameObject target, string methodName, object value)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
            {
                Call(script, methodName, value);
            }
        }

        public static VertexHelper Mesh(Graphic graphic)
        {
            return graphic.BuildMesh();
        }

        // The active objects of the loaded scene, parents before their children, in sibling order.
        internal static IEnumerable<GameObject> Scene()
        {
            return Walk(roots.ToList());
        }

        static IEnumerable<GameObject> Walk(List<Transform> level)
        {
            foreach (Transform t in level)
            {
                if (t.gameObject.activeSelf && !t.gameObject.destroyed)
                {
                    yield return t.gameObject;
                    foreach (GameObject child in Walk(t.children.ToList()))
                    {
                        yield return child;
                    }
                }
            }
        }

        static bool Live(MonoBehaviour script)
        {
            return !script.destroyed && script.gameObject.activeInHierarchy;
        }

        static void Call(MonoBehaviour script, string methodName, params object[] args)
        {
            Type type = script.GetType();
            if (!messages.TryGetValue((type, methodName), out MethodInfo method))
            {
                method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null);
                messages[(type, methodName)] = method;
            }
            try
            {
                method?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        static void Report(Exception e)
        {
            Errors.Add(e);
            Console.WriteLine(e);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Step(routine))
            {
                routines.Add(routine);
            }
        }

        internal static void StopRoutines(MonoBehaviour owner)
        {
            routines.RemoveAll(r => r.owner == owner);
        }

        // Runs the coroutine up to its next yield; false once it has ended.
        static bool Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
            routine.frame = frame;
            // Only WaitForSeconds delays by time; any other yielded value, a nested IEnumerator
            // included, waits one frame, whereas Unity runs a yielded IEnumerator to its end
            // before resuming.
            routine.until = routine.body.Current is WaitForSeconds wait ? clock + wait.seconds : 0;
            return true;
        }

        static void Remove(UnityEngine.Object obj)
        {
            if (obj is GameObject g)
            {
                g.transform.Siblings().Remove(g.transform);
                Doom(g);
            }
            else if (obj is Component c && c.owner != null)
            {
                c.owner.components.Remove(c);
                c.destroyed = true;
            }
        }

        static void Doom(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in g.transform.children.ToList())
            {
                Doom(child.gameObject);
            }
            g.components.RemoveRange(1, g.components.Count - 1);
        }

        /// <summary>
        /// The fields of each component's class and its bases up to MonoBehaviour or Component are
        /// all copied, private and non-serialized ones too, and references to objects inside the
        /// original are pointed at their copies; Unity's Instantiate copies only serialized fields.
        /// </summary>
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<UnityEngine.Object, UnityEngine.Object> map = new Dictionary<UnityEngine.Object, UnityEngine.Object>();
            GameObject copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (KeyValuePair<UnityEngine.Object, UnityEngine.Object> pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
            {
                for (Type type = pair.Key.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(pair.Key);
                        if (value is UnityEngine.Object obj && !ReferenceEquals(obj, null) && map.TryGetValue(obj, out UnityEngine.Object mapped))
                        {
                            value = mapped;
                        }
                        else if (value is UnityEngine.Events.UnityEvent)
                        {
                            value = new UnityEngine.Events.UnityEvent();
                        }
                        field.SetValue(pair.Value, value);
                    }
                }
            }
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<UnityEngine.Object, UnityEngine.Object> map)
        {
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            map[original] = copy;
            map[original.transform] = copy.transform;
            if (parent != null)
            {
                copy.transform.SetParent(parent, false);
            }
            // Only the local position and the size are carried over; Unity copies the whole
            // transform, rotation and scale included.
            copy.transform.localPosition = original.transform.localPosition;
            ((RectTransform)copy.transform).sizeDelta = ((RectTransform)original.transform).sizeDelta;
            foreach (Component component in original.components.Skip(1))
            {
                Component added = (Component)Activator.CreateInstance(component.GetType(), true);
                added.owner = copy;
                copy.components.Add(added);
                map[component] = added;
            }
            foreach (Transform child in original.transform.children.ToList())
            {
                Copy(child.gameObject, copy.transform, map);
            }
            return copy;
        }
    }
}

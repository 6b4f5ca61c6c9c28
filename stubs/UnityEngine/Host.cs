// Stand-in for Unity's engine (UnityEngine), not Unity's code: the part the host program drives.
// Scenes are built by builders the host registers; the clock moves only when the host advances it,
// frame by frame: Start, Update, coroutines, then 2D triggers, as Unity orders them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.SimpleAndroidNotifications;
using Heyzap;
using VoxelBusters.NativePlugins;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Every frame lasts exactly this long, and Time.deltaTime always equals it, unlike in
        /// Unity, where frame times vary from frame to frame.
        /// </summary>
        public const float FrameTime = 1f / 32;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float due;
        }

        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static bool building;

        /// <summary>The build index of the scene loaded last, -1 before any.</summary>
        public static int SceneIndex { get; private set; } = -1;

        public static void Register(int sceneIndex, Action build)
        {
            scenes[sceneIndex] = build;
        }

        /// <summary>A clean world: no objects, no saved prefs, the clock at 0, the plugins as new.</summary>
        public static void Reset()
        {
            foreach (GameObject root in GameObject.live.Where(go => go.transform.parent == null).ToList())
                Object.Destroy(root);
            routines.Clear();
            touching.Clear();
            Time.time = 0;
            SceneIndex = -1;
            Input.mousePosition = new Vector3();
            Application.quitRequested = false;
            PlayerPrefs.DeleteAll();
            HZIncentivizedAd.Reset();
            HZInterstitialAd.shownCount = 0;
            NPBinding.Sharing.lastShown = null;
            NotificationManager.CancelAll();
        }

        /// <summary>Destroys all that DontDestroyOnLoad does not keep, then builds the scene; its
        /// scripts get Awake and OnEnable once the builder has set their fields.</summary>
        internal static void LoadScene(int sceneIndex)
        {
            if (!scenes.TryGetValue(sceneIndex, out Action build))
            {
                Debug.LogError("Scene with build index " + sceneIndex + " couldn't be loaded");
                return;
            }
            foreach (GameObject root in GameObject.live.Where(go => go.transform.parent == null && !go.keptOnLoad).ToList())
                Object.Destroy(root);
            SceneIndex = sceneIndex;
            building = true;
            try
            {
                build();
            }
            finally
            {
                building = false;
            }
            List<MonoBehaviour> built = pending.ToList();
            pending.Clear();
            foreach (MonoBehaviour script in built)
                if (!script.destroyed && script.gameObject.activeInHierarchy)
                    Wake(script);
        }

        internal static void Added(Component component)
        {
            if (!(component is MonoBehaviour script))
                return;
            if (building)
                pending.Add(script);
            else if (script.gameObject.activeInHierarchy)
                Wake(script);
        }

        internal static void Activate(GameObject gameObject)
        {
            if (building)
                return;
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
                if (!script.destroyed)
                    Wake(script);
            for (int i = 0; i < gameObject.transform.childCount; i++)
                if (gameObject.transform.GetChild(i).gameObject.activeSelf)
                    Activate(gameObject.transform.GetChild(i).gameObject);
        }

        internal static void Enabled(Behaviour behaviour)
        {
            if (behaviour is MonoBehaviour script && script.awoken && script.gameObject.activeInHierarchy)
                Call(script, "OnEnable");
        }

        static void Wake(MonoBehaviour script)
        {
            if (!script.awoken)
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            if (script.enabled && !script.destroyed)
                Call(script, "OnEnable");
        }

        /// <summary>Runs as many frames as the seconds take, one at least.</summary>
        public static void Advance(float seconds = 0)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 0.001));
            for (int i = 0; i < frames; i++)
                Frame();
        }

        static void Frame()
        {
            Time.deltaTime = FrameTime;
            Time.time += FrameTime;
            List<MonoBehaviour> scripts = GameObject.live.ToList().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts)
                if (Runs(script) && !script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            foreach (MonoBehaviour script in scripts)
                if (Runs(script) && script.started)
                    Call(script, "Update");
            foreach (Routine routine in routines.ToList())
                if (routine.owner.destroyed || (routine.due <= Time.time && !Step(routine)))
                    routines.Remove(routine);
            Triggers();
        }

        static bool Runs(MonoBehaviour script)
        {
            return !script.destroyed && script.awoken && script.enabled && script.gameObject.activeInHierarchy;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Step(routine))
                routines.Add(routine);
        }

        /// <summary>Runs a coroutine to its next yield: WaitForSeconds, or null for the next frame.</summary>
        static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext())
                return false;
            routine.due = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : FrameTime / 2);
            return true;
        }

        /// <summary>Sends OnTriggerEnter2D to both objects when two active boxes begin to overlap.</summary>
        static void Triggers()
        {
            List<Collider2D> boxes = GameObject.live.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<Collider2D>()).Where(box => box.enabled).ToList();
            HashSet<(Collider2D, Collider2D)> overlapping = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Vector3 a = boxes[i].transform.position, b = boxes[j].transform.position;
                    // Any two enabled boxes that overlap raise triggers here, unlike in Unity,
                    // where OnTriggerEnter2D needs one of the colliders to be a trigger and one of
                    // the two objects to have a Rigidbody2D.
                    if (Math.Abs(a.x - b.x) * 2 < boxes[i].size.x + boxes[j].size.x
                        && Math.Abs(a.y - b.y) * 2 < boxes[i].size.y + boxes[j].size.y)
                        overlapping.Add((boxes[i], boxes[j]));
                }
            List<(Collider2D, Collider2D)> entered = overlapping.Where(pair => !touching.Contains(pair)).ToList();
            touching = overlapping;
            foreach ((Collider2D first, Collider2D second) in entered)
            {
                TriggerEnter(first, second);
                TriggerEnter(second, first);
            }
        }

        static void TriggerEnter(Collider2D self, Collider2D other)
        {
            if (self.destroyed || other.destroyed)
                return;
            foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (!script.destroyed)
                    Call(script, "OnTriggerEnter2D", other);
        }

        /// <summary>Calls a script's message method, private ones included; an exception in it is
        /// logged and play goes on, as in Unity. False when the script has no such method.</summary>
        internal static bool Call(MonoBehaviour script, string methodName, object argument = null)
        {
            MethodInfo method = Method(script.GetType(), methodName);
            if (method == null)
                return false;
            try
            {
                method.Invoke(script, method.GetParameters().Length == 1 ? new[] { argument } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            return true;
        }

        internal static MethodInfo Method(Type type, string methodName)
        {
            if (!methods.TryGetValue((type, methodName), out MethodInfo method))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (Type declaring = type; method == null && declaring != null; declaring = declaring.BaseType)
                    method = declaring.GetMethods(flags).FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                methods[(type, methodName)] = method;
            }
            return method;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; } = Host.FrameTime;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Host.LoadScene(sceneBuildIndex);
        }
    }
}

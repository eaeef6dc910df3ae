// Stand-in for the Unity engine, not Unity itself: the host's side that Unity's player would be.
// It registers scenes in build order, runs frames, queues keys, axes and clicks, draws the screen
// as text and hands on the log. Not Unity's API; example/ and the tests call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The game time of one frame, in seconds.</summary>
        public const float Step = 0.02f;

        /// <summary>The lines of Debug.Log and print, until the host takes them.</summary>
        public static readonly List<string> Log = new List<string>();

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<GameObject> Dying = new List<GameObject>();
        internal static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        internal static Scene Active;
        internal static AsyncOperation Loading;

        static readonly List<(string name, Action make)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly List<GameObject> clicks = new List<GameObject>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static int? next;
        static bool building;
        static int frames;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int due;
        }

        /// <summary>Adds a scene at the next build index; make creates its objects.</summary>
        public static void AddScene(string name, Action make) => scenes.Add((name, make));

        /// <summary>Loads the scene at build index 0.</summary>
        public static void Start() => Load(0);

        public static void Press(KeyCode key) => pressed.Add(key);

        public static void Axis(string name, float value) => Axes[name] = value;

        /// <summary>Queues a click on the active object of that name; false if there is none.</summary>
        public static bool Click(string name)
        {
            var target = Find(name);
            if (target == null || !target.activeInHierarchy) return false;
            clicks.Add(target);
            return true;
        }

        /// <summary>The live object of that name, an active one first.</summary>
        public static GameObject Find(string name) =>
            Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();

        /// <summary>Sets a field, private or inherited ones too, as Unity's loader does.</summary>
        public static void Set(object target, string field, object value)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var info = type.GetField(field, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (info == null) continue;
                info.SetValue(target, value);
                return;
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static void Frame()
        {
            frames++;
            Keys.Clear();
            Keys.UnionWith(pressed);
            pressed.Clear();
            foreach (var b in Running().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in Running()) if (b.started) Send(b, "FixedUpdate");
            Triggers();
            foreach (var target in clicks.ToArray()) Click(target);
            clicks.Clear();
            foreach (var b in Running()) if (b.started) Send(b, "Update");
            foreach (var r in routines.ToArray()) if (frames >= r.due) Resume(r);
            if (Loading != null && Loading.progress < 0.9f) Loading.progress = Math.Min(0.9f, Loading.progress + 0.3f);
            else if (Loading != null)
            {
                next = Loading.scene;
                Loading.isDone = true;
                Loading = null;
            }
            Bury();
            if (next is int index)
            {
                next = null;
                Load(index);
                Bury();
            }
        }

        /// <summary>The scene's name, then every object with its state and what its components show.</summary>
        public static string Screen()
        {
            var text = new StringBuilder(Active.name + "\n");
            foreach (var o in Objects.Where(o => o.transform.parent == null)) Draw(o, text, "");
            return text.ToString();
        }

        /// <summary>Forgets every object, scene, input and log line, for a fresh start.</summary>
        public static void Reset()
        {
            Kill(Objects.ToList());
            scenes.Clear();
            routines.Clear();
            clicks.Clear();
            Dying.Clear();
            pressed.Clear();
            Keys.Clear();
            Axes.Clear();
            touching.Clear();
            next = null;
            Loading = null;
            frames = 0;
            Log.Clear();
        }

        internal static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

        internal static bool Has(int index, object asked)
        {
            if (index >= 0 && index < scenes.Count) return true;
            Log.Add($"Error: scene {asked} is not in the build settings, nothing loaded");
            return false;
        }

        /// <summary>Asks for a scene load at the end of this frame.</summary>
        internal static void Load(int index, object asked)
        {
            if (Has(index, asked)) next = index;
        }

        /// <summary>Runs Awake once on each behaviour that is now active in the hierarchy.</summary>
        internal static void Wake()
        {
            if (building) return;
            foreach (var b in Behaviours.ToArray())
            {
                if (b.awoken || b.Dead || !b.gameObject.activeInHierarchy) continue;
                b.awoken = true;
                Send(b, "Awake");
            }
        }

        internal static Coroutine Run(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Resume(routine);
            return new Coroutine();
        }

        /// <summary>Runs an action; an exception is logged as Unity's console shows it.</summary>
        internal static void Safe(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException outer) e = outer.InnerException;
                Log.Add($"{e.GetType().Name}: {e.Message}");
            }
        }

        static void Load(int index)
        {
            Kill(Objects.Where(o => o.transform.parent == null && !o.kept).ToList());
            Active = new Scene(scenes[index].name, index);
            building = true;
            scenes[index].make();
            building = false;
            Wake();
        }

        static IEnumerable<MonoBehaviour> Running() =>
            Behaviours.ToArray().Where(b => b.awoken && !b.Dead && b.gameObject.activeInHierarchy);

        /// <summary>Calls a message by name, of any access, on the class or a base class.</summary>
        static void Send(MonoBehaviour target, string message, params object[] args)
        {
            var key = (target.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                for (var type = key.Item1; method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                    method = type.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[key] = method;
            }
            if (method != null) Safe(() => method.Invoke(target, args));
        }

        static void Triggers()
        {
            var boxes = Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    var (a, b) = (boxes[i], boxes[j]);
                    if (!(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(m, "OnTriggerEnter2D", b);
                    foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(m, "OnTriggerEnter2D", a);
                }
            touching = now;
        }

        static void Click(GameObject target)
        {
            if (target.Dead || !target.activeInHierarchy) return;
            var data = new PointerEventData();
            var parts = target.components.ToArray();
            foreach (var h in parts.OfType<IPointerDownHandler>()) Safe(() => h.OnPointerDown(data));
            foreach (var h in parts.OfType<IPointerUpHandler>()) Safe(() => h.OnPointerUp(data));
            foreach (var h in parts.OfType<IPointerClickHandler>()) Safe(() => h.OnPointerClick(data));
        }

        /// <summary>Runs a coroutine to its next yield; it stops with its object.</summary>
        static void Resume(Routine routine)
        {
            bool more = false;
            if (!routine.owner.Dead && routine.owner.gameObject.activeInHierarchy) Safe(() => more = routine.steps.MoveNext());
            if (!more) routines.Remove(routine);
            else routine.due = frames + (routine.steps.Current is WaitForSeconds wait ? (int)Math.Round(wait.seconds / Step) : 1);
        }

        static void Bury()
        {
            var dying = Dying.ToList();
            Dying.Clear();
            Kill(dying);
        }

        /// <summary>Destroys objects with their children: OnDestroy first, then they equal null.</summary>
        static void Kill(List<GameObject> roots)
        {
            var all = roots.SelectMany(Tree).Where(o => !o.killed).Distinct().ToList();
            foreach (var b in all.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.awoken).ToList()) Send(b, "OnDestroy");
            foreach (var o in all)
            {
                o.killed = true;
                Objects.Remove(o);
                o.transform.parent?.children.Remove(o.transform);
            }
            Behaviours.RemoveAll(b => b.Dead);
        }

        static IEnumerable<GameObject> Tree(GameObject o) => o.transform.children.ToList().SelectMany(c => Tree(c.gameObject)).Prepend(o);

        static void Draw(GameObject o, StringBuilder text, string indent)
        {
            text.Append($"{indent}{o.name}{(o.activeSelf ? "" : " (off)")} at {o.transform.position} scale {o.transform.localScale}");
            foreach (var c in o.components) if (c.Show() is string shown) text.Append("; " + shown);
            text.AppendLine();
            foreach (var child in o.transform.children) Draw(child.gameObject, text, indent + "  ");
        }
    }
}

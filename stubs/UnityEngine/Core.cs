// Stand-in for the Unity engine, which is not rebuilt here: objects, components, scripts and the
// frame loop, with only what the game's scripts and the player host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Destroy casts its argument to GameObject, so only whole objects can be destroyed here;
    /// Unity's Destroy also takes a component.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// Takes effect at the end of the frame; the object's scripts stop and their Invokes are dropped.
        /// </summary>
        public static void Destroy(Object obj) => Engine.destroyed.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        bool active = true;
        internal bool gone;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Unity prints nothing here and calls OnEnable or OnDisable on the object's scripts;
            // this prints a line and calls neither.
            if (active != value && !Engine.building)
                Console.WriteLine(name + (value ? " shown" : " hidden"));
            active = value;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            // Unity calls Awake at once when a script is added to an active object; here Awake
            // waits for the engine's next Awaken pass.
            var component = (Component)Activator.CreateInstance(type);
            component.go = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public T GetComponent<T>() where T : class => go.GetComponent<T>();

        /// <summary>
        /// Hidden children are searched too; Unity's GetComponentInChildren() skips inactive
        /// objects by default.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class =>
            GetComponent<T>() ?? transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// Calls the named method after that many seconds of scaled time, also while the object is hidden.
        /// </summary>
        public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.now + time, this, methodName));

        public static void print(object message) => Debug.Log(message);

        internal void Send(string message, params object[] args)
        {
            try
            {
                Engine.Method(GetType(), message)?.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                // Unity logs an exception thrown by a script and goes on with the frame.
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        /// <summary>
        /// A plain field with no parent offset: moving a parent does not move its children here,
        /// unlike Unity.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.GetEnumerator();
        public void Translate(Vector3 translation) => position += rotation * translation;

        public void Rotate(Vector3 eulers, Space relativeTo) =>
            rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * rotation;

        public void LookAt(Transform target) => LookAt(target, Vector3.up);
        public void LookAt(Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position, worldUp);
        public Vector3 TransformPoint(float x, float y, float z) => position + rotation * new Vector3(x, y, z);
    }

    /// <summary>
    /// The engine's part that the player host drives: the build list, scene loads, frames and contacts.
    /// </summary>
    public static class Engine
    {
        public const float step = 1f / 60;
        public static bool quit;
        internal static List<GameObject> objects = new List<GameObject>(), destroyed = new List<GameObject>();
        internal static List<(double due, MonoBehaviour script, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        internal static double now;
        internal static bool building;
        static (string name, Action layout)[] buildList;
        static int scene, pending = -1;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static IEnumerable<GameObject> Objects => objects;
        internal static SceneManagement.Scene ActiveScene => new SceneManagement.Scene { name = buildList[scene].name, buildIndex = scene };
        static List<MonoBehaviour> Scripts => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>
        /// Starts the game: registers the build list and loads its first scene.
        /// </summary>
        public static void Boot(params (string name, Action layout)[] scenes)
        {
            buildList = scenes;
            quit = false;
            now = 0;
            Load(0);
        }

        public static void Run(double seconds)
        {
            for (var frames = (int)Math.Round(seconds / step); frames > 0 && !quit; frames--)
                Step();
        }

        public static void Step()
        {
            Awaken();
            Time.deltaTime = step * Time.timeScale;
            foreach (var script in Scripts.Where(s => s.started && s.enabled && s.gameObject.activeInHierarchy))
                script.Send("Update");
            now += Time.deltaTime;
            foreach (var invoke in invokes.Where(i => i.due <= now + 1e-6).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(invoke);
                if (!invoke.script.gameObject.gone)
                    invoke.script.Send(invoke.method);
            }
            Awaken();
            foreach (var obj in destroyed.Distinct())
            {
                Console.WriteLine(obj.name + " destroyed");
                obj.transform.parent = null;
                Gone(obj.transform);
            }
            destroyed.Clear();
            invokes.RemoveAll(i => i.script.gameObject.gone);
            if (pending >= 0)
                Load(pending);
        }

        /// <summary>
        /// Physics is not rebuilt: two objects touch, and the scripts on each hear of the other.
        /// </summary>
        public static void Touch(GameObject a, GameObject b)
        {
            if (!a.activeInHierarchy || !b.activeInHierarchy)
                return;
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                foreach (var script in self.GetComponents<MonoBehaviour>())
                {
                    // Both messages go to every script on each side. Unity sends collision or
                    // trigger messages depending on whether a collider is a trigger, not both.
                    script.Send("OnCollisionEnter", new Collision { gameObject = other });
                    script.Send("OnTriggerEnter", new Collider { go = other, name = other.name });
                }
        }

        internal static void LoadScene(string name) => LoadScene(Array.FindIndex(buildList, s => s.name == name), name);

        internal static void LoadScene(int index, string name = null)
        {
            if (index < 0 || index >= buildList.Length)
                Debug.Log($"Scene '{name ?? index.ToString()}' couldn't be loaded because it has not been added to the build settings");
            else
                pending = index;
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var method))
                methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method;
        }

        static void Load(int index)
        {
            objects.Clear();
            invokes.Clear();
            scene = index;
            pending = -1;
            building = true;
            buildList[index].layout();
            building = false;
            Console.WriteLine("scene " + buildList[index].name + " loaded");
            Awaken();
        }

        /// <summary>
        /// Awake for every script that has become active, all of them before any Start.
        /// </summary>
        static void Awaken()
        {
            var active = Scripts.Where(s => s.gameObject.activeInHierarchy).ToList();
            foreach (var script in active.Where(s => !s.awoken))
            {
                script.awoken = true;
                script.Send("Awake");
            }
            foreach (var script in active.Where(s => s.enabled && !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
        }

        static void Gone(Transform transform)
        {
            transform.gameObject.gone = true;
            objects.Remove(transform.gameObject);
            foreach (var child in transform.children)
                Gone(child);
        }
    }
}

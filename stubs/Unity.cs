// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// members that the game's scripts and the example call, plus Engine, a frame loop that plays them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    /// <summary>
    /// Each frame lasts Step seconds: Start for behaviours not started yet, a physics step
    /// (rigidbodies move, then FixedUpdate), Update, then the coroutines whose wait is over.
    /// </summary>
    public static class Engine {
        public const float Step = 0.02f;
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static double Now;

        public static void Play(float seconds) {
            for (int i = 0; i < Math.Round(seconds / Step); i++)
                Frame();
        }

        public static void Frame() {
            Now += Step;
            foreach (MonoBehaviour b in Live<MonoBehaviour>().Where(b => !b.started)) {
                b.started = true;
                b.Call("Start");
            }
            // Rigidbodies here only glide by their velocity, before FixedUpdate, with no gravity
            // or collisions. Unity runs its physics step after FixedUpdate and applies gravity by
            // default.
            foreach (Rigidbody r in Live<Rigidbody>())
                r.transform.position += r.velocity * Step;
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                b.Call("FixedUpdate");
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                b.Call("Update");
            foreach (Coroutine c in Coroutines.ToArray())
                c.Step();
        }

        /// <summary>
        /// Turns every object off, so that no clock stays subscribed, and empties the scene, the
        /// time, PlayerPrefs and the loaded scene.
        /// </summary>
        public static void Reset() {
            foreach (GameObject o in Objects.ToArray())
                o.SetActive(false);
            Objects.Clear();
            Now = 0;
            PlayerPrefs.DeleteAll();
            SceneManagement.SceneManager.active = default;
        }

        internal static T[] Live<T>() where T : Component {
            return Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject {
        internal readonly List<Component> components = new List<Component>();
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform;

        public GameObject() {
            Engine.Objects.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// A behaviour added to an active object wakes at once; on an inactive one, when it turns on.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf)
                Enable(component);
            return component;
        }

        public T GetComponent<T>() where T : class {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Only this object's own flag changes, so children linked through Transform.parent keep
        /// running. In Unity, turning a parent off stops its whole hierarchy.
        /// </summary>
        public void SetActive(bool value) {
            if (activeSelf == value)
                return;
            activeSelf = value;
            if (!value)
                Engine.Coroutines.RemoveAll(c => c.owner.gameObject == this);
            foreach (Component c in components.ToArray()) {
                if (value)
                    Enable(c);
                else if (c is MonoBehaviour b)
                    b.Call("OnDisable");
            }
        }

        static void Enable(Component c) {
            if (!(c is MonoBehaviour b))
                return;
            if (!b.awake) {
                b.awake = true;
                b.Call("Awake");
            }
            b.Call("OnEnable");
        }
    }

    public class Component {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
        internal bool awake, started;

        public void StartCoroutine(IEnumerator routine) {
            new Coroutine(this, routine);
        }

        public static void print(object message) {
            Debug.Log(message);
        }

        internal void Call(string method) {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // An exception thrown by a message leaves Frame. Unity instead logs it and goes on
            // with the other behaviours.
            GetType().GetMethod(method, flags, Type.EmptyTypes)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    /// <summary>
    /// Runs to its first yield when started, then on in Engine's frames; stops when its owner's
    /// object turns off.
    /// </summary>
    public class Coroutine {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        double resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
            this.owner = owner;
            this.routine = routine;
            Engine.Coroutines.Add(this);
            Step();
        }

        internal void Step() {
            if (Engine.Now < resumeAt)
                return;
            if (!routine.MoveNext())
                Engine.Coroutines.Remove(this);
            else if (routine.Current is WaitForSeconds wait)
                resumeAt = Engine.Now + wait.seconds;
        }
    }

    public class WaitForSeconds {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame {
    }

    public class Transform : Component {
        /// <summary>
        /// Setting parent links nothing here: positions stay as set and don't follow the parent. In
        /// Unity a child moves with its parent, and assigning a parent keeps the world position.
        /// </summary>
        public Transform parent;
        public Vector3 position;
        public Vector3 eulerAngles;

        /// <summary>
        /// The up axis turned by eulerAngles, about z, then x, then y.
        /// </summary>
        public Vector3 up {
            get {
                double x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180, z = eulerAngles.z * Math.PI / 180;
                double ux = -Math.Sin(z), uy = Math.Cos(z) * Math.Cos(x), uz = Math.Cos(z) * Math.Sin(x);
                return new Vector3((float)(ux * Math.Cos(y) + uz * Math.Sin(y)), (float)uy, (float)(uz * Math.Cos(y) - ux * Math.Sin(y)));
            }
        }
    }

    public class Rigidbody : Component {
        public Vector3 velocity;
    }

    /// <summary>
    /// An axis-aligned box of the given size around its object's position.
    /// </summary>
    public class BoxCollider : Component {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Camera.main here takes any camera on an active object. Unity's takes only an enabled camera
    /// tagged MainCamera.
    /// </summary>
    public class Camera : Component {
        public float fieldOfView = 60;

        /// <summary>
        /// The first camera on an active object.
        /// </summary>
        public static Camera main => Engine.Live<Camera>().FirstOrDefault();
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    }

    public struct Ray {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit {
        public float distance;
    }

    public static class Physics {
        /// <summary>
        /// Hits the nearest box collider on an active object whose layer is in layerMask, no farther
        /// than maxDistance along the ray.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) {
            hit = new RaycastHit { distance = float.PositiveInfinity };
            foreach (BoxCollider box in Engine.Live<BoxCollider>()) {
                if ((layerMask & 1 << box.gameObject.layer) == 0)
                    continue;
                Vector3 p = box.transform.position, o = ray.origin, d = ray.direction;
                float[] from = { o.x - p.x, o.y - p.y, o.z - p.z }, dir = { d.x, d.y, d.z }, half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
                // near starts at 0, so a ray whose origin is inside a box hits it at distance 0,
                // while Unity's Raycast does not report colliders that contain the origin. Boxes
                // here also ignore rotation and scale.
                float near = 0, far = maxDistance;
                for (int i = 0; i < 3; i++) {
                    if (dir[i] == 0) {
                        if (Math.Abs(from[i]) > half[i])
                            far = -1;
                        continue;
                    }
                    float a = (-half[i] - from[i]) / dir[i], b = (half[i] - from[i]) / dir[i];
                    near = Math.Max(near, Math.Min(a, b));
                    far = Math.Min(far, Math.Max(a, b));
                }
                if (near <= far && near < hit.distance)
                    hit.distance = near;
            }
            return hit.distance <= maxDistance;
        }
    }

    public static class Time {
        public static float time => (float)Engine.Now;
    }

    public static class Mathf {
        public static float Round(float f) => (float)Math.Round(f);
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public static class Random {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    /// <summary>
    /// Kept in memory only.
    /// </summary>
    public static class PlayerPrefs {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) {
            ints[key] = value;
        }

        public static void DeleteAll() {
            ints.Clear();
        }
    }
}

namespace UnityEngine.UI {
    public class Text : Component {
        public string text;
    }
}

namespace UnityEngine.SceneManagement {
    public struct Scene {
        public string name;
    }

    public static class SceneManager {
        internal static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// The name changes at once and no object is destroyed or created. Unity swaps scenes at
        /// the next frame and destroys the objects it does not keep.
        /// </summary>
        public static void LoadScene(string sceneName) {
            active.name = sceneName;
            Debug.Log("Scene loaded: " + sceneName);
        }
    }
}

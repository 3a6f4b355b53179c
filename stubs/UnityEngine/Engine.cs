// Stand-in for the Unity engine (UnityEngine.dll): the frame loop, scene loading, input, raycasts
// and the engine's static services. Only the members that the game's scripts and the host example
// call; the host registers the scenes, sets the input and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's player loop, driven by the host.
    /// </summary>
    public static class Engine
    {
        public const float frame_time = 1f / 30;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static string level_to_load;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static GameObject hovered;
        static GameObject pressed;

        public static void add_scene(string name, Action build)
        {
            builders[name] = build;
        }

        /// <summary>
        /// One frame: pointer messages, each new behaviour's Start, every behaviour's Update, then
        /// the destroyed objects go and a requested scene loads.
        /// </summary>
        public static void frame()
        {
            GameObject target = pointer_target();
            if (target != hovered)
            {
                hovered?.send("OnMouseExit", null, false, false);
                target?.send("OnMouseEnter", null, false, false);
                hovered = target;
            }
            Input.fire1_held = (Input.fire1_held || Input.fire1_down) && !Input.fire1_up;
            if (Input.fire1_down)
                pressed = target;
            if (Input.fire1_up && pressed != null)
            {
                pressed.send("OnMouseUp", null, false, false);
                pressed = null;
            }
            List<MonoBehaviour> behaviours = scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours)
                if (started.Add(behaviour))
                    call(behaviour, "Start", null);
            foreach (MonoBehaviour behaviour in behaviours)
                call(behaviour, "Update", null);
            foreach (GameObject gone in destroyed)
            {
                gone.leave_scene();
                gone.transform.parent = null;
            }
            destroyed.Clear();
            if (level_to_load != null)
            {
                string name = level_to_load;
                level_to_load = null;
                scene.Clear();
                started.Clear();
                hovered = pressed = null;
                Debug.Log("Loaded scene " + name);
                builders[name]();
            }
            Input.end_frame();
        }

        /// <summary>
        /// The host reports that two objects touch: each one's behaviours get OnCollisionEnter.
        /// </summary>
        public static void collide(GameObject a, GameObject b)
        {
            a.send("OnCollisionEnter", new Collision { gameObject = b }, false, false);
            b.send("OnCollisionEnter", new Collision { gameObject = a }, false, false);
        }

        internal static bool call(Component behaviour, string method, object argument)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                argument == null ? Type.EmptyTypes : new[] { argument.GetType() });
            if (info == null)
                return false;
            try
            {
                info.Invoke(behaviour, argument == null ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
            return true;
        }

        static GameObject pointer_target()
        {
            GameObject target = scene.FindLast(g => g.GetComponent<GUITexture>()?.HitTest(Input.mousePosition) == true);
            RaycastHit hit;
            if (target == null && Physics.Raycast(Input.mousePosition, new Vector3(0, 0, 1), out hit))
                target = hit.collider.gameObject;
            return target;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get { return Engine.frame_time * timeScale; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        public static RuntimePlatform platform;
        public static bool quit_requested;

        /// <summary>
        /// Loads the scene at the end of the frame, from the builder the host registered.
        /// </summary>
        public static void LoadLevel(string name)
        {
            if (Engine.builders.ContainsKey(name))
                Engine.level_to_load = name;
            else
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quit_requested = true;
        }
    }

    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector3 position;
    }

    public enum KeyCode { Escape, Home }

    /// <summary>
    /// Set by the host for one frame, but for the pointer's position, which stays, and fire1_held,
    /// which each frame works out from the press and the release.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool fire1_down;
        public static bool fire1_up;
        public static bool fire1_held;
        public static Touch[] touches = new Touch[0];
        public static readonly HashSet<KeyCode> keys_held = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> keys_released = new HashSet<KeyCode>();

        public static int touchCount { get { return touches.Length; } }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == "Fire1" && fire1_down;
        }

        /// <summary>
        /// Held from the frame of the press up to, not including, the frame of the release.
        /// </summary>
        public static bool GetButton(string buttonName)
        {
            return buttonName == "Fire1" && fire1_held;
        }

        public static bool GetButtonUp(string buttonName)
        {
            return buttonName == "Fire1" && fire1_up;
        }

        public static bool GetKey(KeyCode key)
        {
            return keys_held.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keys_released.Contains(key);
        }

        internal static void end_frame()
        {
            fire1_down = fire1_up = false;
            touches = new Touch[0];
            keys_held.Clear();
            keys_released.Clear();
        }
    }

    /// <summary>
    /// Screen units are world x and y; the camera looks along +z.
    /// </summary>
    public class Camera
    {
        public static readonly Camera main = new Camera();

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = new Vector3(position.x, position.y, -1000), direction = new Vector3(0, 0, 1) };
        }
    }

    public static class Physics
    {
        public static Vector3 gravity;

        /// <summary>
        /// Hits the nearest collider box under the ray, which runs along +z.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            float nearest = float.MaxValue;
            foreach (GameObject g in Engine.scene)
            {
                Collider box = g.GetComponent<Collider>();
                if (box == null || !Collider.inside(g.transform.position, box.size, origin))
                    continue;
                float front = g.transform.position.z - box.size.z / 2;
                if (front >= nearest)
                    continue;
                nearest = front;
                hitInfo.collider = box;
                hitInfo.point = new Vector3(origin.x, origin.y, front);
            }
            return hitInfo.collider != null;
        }
    }
}

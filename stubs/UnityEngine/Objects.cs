// Stand-in for the Unity engine (UnityEngine.dll): objects, components and messages. Only the
// members that the game's scripts and the host example call; no rendering, no physics simulation.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Clones the object with its components and children, named "X(Clone)", and returns the
        /// clone's component that matches the original.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject clone = source.copy(source.name + "(Clone)", null);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (original is GameObject)
                return clone;
            return clone.components[source.components.IndexOf((Component)original)];
        }

        /// <summary>
        /// Removes the object with its children at the end of the frame.
        /// </summary>
        public static void Destroy(Object target)
        {
            // Casts to GameObject, so passing a component throws here, whereas Unity's Destroy on
            // a component removes only that component.
            Engine.destroyed.Add((GameObject)target);
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// The newest object of that name in the scene.
        /// </summary>
        public static GameObject Find(string name)
        {
            // Unity's Find skips inactive objects and promises no order among matches; this stub
            // returns the one added last.
            return Engine.scene.FindLast(g => g.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.scene.FindAll(g => g.tag == tag).ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity calls Awake on a new behaviour inside AddComponent; this stub calls nothing,
            // and Start waits for the next Engine.frame.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T)
                    return (T)component;
            return null;
        }

        public void SendMessage(string methodName)
        {
            send(methodName, null, true, false);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            send(methodName, null, options == SendMessageOptions.RequireReceiver, true);
        }

        /// <summary>
        /// Takes the object and its children out of the scene: destroyed, or kept by the host as a
        /// prefab.
        /// </summary>
        public GameObject leave_scene()
        {
            Engine.scene.Remove(this);
            foreach (Transform child in transform.children)
                child.gameObject.leave_scene();
            return this;
        }

        internal void send(string methodName, object argument, bool require_receiver, bool to_children)
        {
            if (!receive(methodName, argument, to_children) && require_receiver)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        bool receive(string methodName, object argument, bool to_children)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
                received |= component is MonoBehaviour && Engine.call(component, methodName, argument);
            if (to_children)
                foreach (Transform child in transform.children.ToArray())
                    received |= child.gameObject.receive(methodName, argument, true);
            return received;
        }

        internal GameObject copy(string clone_name, Transform parent)
        {
            GameObject clone = new GameObject(clone_name);
            clone.tag = tag;
            clone.transform.parent = parent;
            clone.transform.localPosition = transform.localPosition;
            clone.transform.rotation = transform.rotation;
            foreach (Component component in components)
                if (component != transform)
                    clone.components.Add(component.copy_to(clone));
            foreach (Transform child in transform.children)
                child.gameObject.copy(child.gameObject.name, clone.transform);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component copy_to(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// Positions are kept relative to the parent; rotation is not applied to children.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parent_transform;

        public Transform parent
        {
            get { return parent_transform; }
            // Keeps localPosition, so the world position moves with the new parent; Unity's parent
            // setter keeps the world position instead.
            set
            {
                if (parent_transform != null)
                    parent_transform.children.Remove(this);
                parent_transform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        public Vector3 position
        {
            get { return parent_transform == null ? localPosition : parent_transform.position + localPosition; }
            set { localPosition = parent_transform == null ? value : value - parent_transform.position; }
        }

        public void Rotate(Vector3 eulers)
        {
            rotation.eulerAngles += eulers;
        }
    }
}

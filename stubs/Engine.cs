// Stand-in for the Unity engine's scene and player loop (UnityEngine): objects, components and the frame loop
// that calls Awake, Start and Update. Unity is not to be had here; only what the game's scripts call is written.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies a prefab (a GameObject or one of its components) with all its components into the scene, active.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Unlike Unity, this stub copies only the object's own components, not its children,
            // and the clone is active even when the prefab is not. MemberwiseClone also leaves
            // lists and other reference fields shared with the prefab, where Unity copies them.
            Component component = original as Component;
            GameObject source = component != null ? component.gameObject : original as GameObject;
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = position;
            copy.transform.rotation = rotation;

            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            for (int i = 1; i < source.components.Count; i++)
            {
                Component clone = (Component)source.components[i].MemberwiseClone();
                copy.components.Add(clone);
                copies[source.components[i]] = clone;
            }

            // references inside the prefab point at the copy's own parts
            for (int i = 1; i < copy.components.Count; i++)
            {
                for (Type type = copy.components[i].GetType(); type != typeof(Object); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Object value = field.GetValue(copy.components[i]) as Object;
                        if (value != null && copies.ContainsKey(value))
                        {
                            field.SetValue(copy.components[i], copies[value]);
                        }
                    }
                }
            }

            if (component != null)
            {
                return (T)copies[component];
            }
            return (T)(Object)copy;
        }

        public static void DestroyImmediate(Object obj)
        {
            // Only a GameObject is removed here. A component passed in stays, where Unity would
            // destroy it, and Unity would also destroy the object's children.
            Engine.objects.Remove(obj as GameObject);
        }

        public static List<T> FindObjectsOfType<T>(bool includeInactive) where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in Engine.objects.ToArray())
            {
                if (includeInactive || gameObject.activeInHierarchy)
                {
                    foreach (Component component in gameObject.components.ToArray())
                    {
                        if (component is T t)
                        {
                            found.Add(t);
                        }
                    }
                }
            }
            return found;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        // parents only carry the active state in the stand-in, not positions
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is called here, unlike Unity.
            active = value;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T t)
                {
                    return t;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            return components.FindAll(component => component is T).ConvertAll(component => component as T).ToArray();
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float smoothDeltaTime { get; internal set; }
    }

    // The player loop: the host program builds the scene, then runs its frames.
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();

        public static void NewScene()
        {
            objects.Clear();
            Time.time = 0f;
            Input.EndFrame();
        }

        // One frame: Awake then Start on every behaviour that has become active, then Update on every active one.
        public static void Frame(float deltaTime)
        {
            // Just this frame's delta here, unlike Unity, which smooths smoothDeltaTime over
            // recent frames.
            Time.smoothDeltaTime = deltaTime;
            Time.time += deltaTime;

            List<MonoBehaviour> behaviours = Object.FindObjectsOfType<MonoBehaviour>(false);
            List<MonoBehaviour> starting = behaviours.FindAll(behaviour => !behaviour.started);
            foreach (MonoBehaviour behaviour in starting)
            {
                behaviour.started = true;
                Call(behaviour, "Awake");
            }
            foreach (MonoBehaviour behaviour in starting)
            {
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }

            Input.EndFrame();
        }

        static void Call(MonoBehaviour behaviour, string methodName)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}

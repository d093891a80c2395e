// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, coroutines): objects hold components, Destroy waits for the end of the
// frame, and Instantiate copies an object with its components' fields. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>False for null and for destroyed objects, as in Unity.</summary>
        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        public static void Destroy(Object obj) { Destroy(obj, 0); }

        public static void Destroy(Object obj, float t)
        {
            if (obj != null)
                Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        public static Object Instantiate(Object original)
        {
            Transform from = Source(original).transform;
            return Instantiate(original, from.position, from.rotation);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = Source(original);
            GameObject copy = source.Copy();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.Enter();
            Component component = original as Component;
            return component == null ? copy : copy.components[source.components.IndexOf(component)];
        }

        /// <summary>The scene's active objects of that type, or its components of that type on active objects.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject o in Engine.scene)
                if (o.active)
                    found.AddRange(type == typeof(GameObject) ? new Object[] { o } : o.components.FindAll(type.IsInstanceOfType).ToArray());
            return found.ToArray();
        }

        static GameObject Source(Object original)
        {
            return original as GameObject ?? ((Component)original).gameObject;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type) { this.type = type; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        bool isActive = true;

        /// <summary>
        /// Any string is accepted here; Unity throws when a tag that is not defined is assigned.
        /// </summary>
        public string tag = "Untagged";

        /// <summary>A new object in the scene, as in Unity.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            if (inScene)
                Enter();
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }

        /// <summary>Activating an object in the scene wakes its scripts.</summary>
        public bool active
        {
            get { return isActive; }
            set
            {
                isActive = value;
                if (value && inScene)
                    Engine.Awake(this);
            }
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(required.type) == null)
                    AddComponent(required.type);
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (inScene && isActive)
                Engine.Awake(this);
            return component;
        }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

        /// <summary>The first component whose class, or a class it derives from, has this name.</summary>
        public Component GetComponent(string type)
        {
            return components.Find(c =>
            {
                for (Type t = c.GetType(); t != null; t = t.BaseType)
                    if (t.Name == type)
                        return true;
                return false;
            });
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.FindAll(c => c is MonoBehaviour))
                Engine.Send(script, methodName, value);
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Engine.scene.Find(o => o.isActive && !o.destroyed && o.tag == tag);
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

        internal void Enter()
        {
            inScene = true;
            Engine.scene.Add(this);
            if (isActive)
                Engine.Awake(this);
        }

        /// <summary>
        /// An object outside the scene with a copy of each component; fields that pointed at this
        /// object or its components point at the copy's.
        /// </summary>
        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name + "(Clone)", false);
            copy.tag = tag;
            copy.isActive = isActive;
            copy.components.Clear();
            foreach (Component c in components)
                copy.components.Add(c.CopyTo(copy));
            foreach (Component c in copy.components)
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(c);
                        if (value == this)
                            field.SetValue(c, copy);
                        else if (value is Component other && other.gameObject == this)
                            field.SetValue(c, copy.components[components.IndexOf(other)]);
                    }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public bool active { get { return gameObject.active; } set { gameObject.active = value; } }

        public Transform transform { get { return gameObject.transform; } }
        public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
        public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
        public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }
        public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

        internal Component CopyTo(GameObject copy)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = copy;
            c.Copied();
            return c;
        }

        /// <summary>Gives a fresh copy its own state where a field copy would share it.</summary>
        internal virtual void Copied() { }
    }

    public sealed class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 localEulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
        public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
        public void Translate(Vector3 translation) { position += rotation * translation; }

        public Vector3 InverseTransformPoint(Vector3 point) { return Quaternion.Inverse(rotation) * (point - position); }
        public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
        internal Vector3 TransformPoint(Vector3 point) { return position + rotation * point; }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: setting it calls no OnEnable or OnDisable, as Unity's enabled property
        /// does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

        public static void print(object message) { Debug.Log(message); }

        internal override void Copied() { awoken = started = false; }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int frame;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}

// Stand-in for the engine (namespace UnityEngine): objects, game objects and their components,
// materials, the clock and the log, as far as the plug-in relies on them. It runs no object:
// active state is only recorded, AddComponent calls Awake, and SendMessage is how a host reaches
// Update. Copying lives in Copying.cs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, DontSave = 2, HideAndDontSave = HideInHierarchy | DontSave }

    public partial class Object
    {
        /// <summary>
        /// Every object that is alive, in the order it was made.
        /// </summary>
        private static readonly List<Object> live = new List<Object>();
        private string m_Name = "";
        private HideFlags m_HideFlags;
        private bool destroyed;

        protected Object() { live.Add(this); }

        public virtual string name { get { return m_Name; } set { m_Name = value; } }
        public HideFlags hideFlags { get { return m_HideFlags; } set { m_HideFlags = value; } }

        /// <summary>
        /// A destroyed object counts as null, as the engine's own objects do.
        /// </summary>
        public static implicit operator bool(Object obj) { return !IsNull(obj); }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        private static bool IsNull(Object obj) { return ReferenceEquals(obj, null) || obj.destroyed; }

        /// <summary>
        /// The stand-in destroys at once; the engine may wait for the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) { DestroyImmediate(obj); }
        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            obj.destroyed = true;
            live.Remove(obj);
            // A game object takes its children and components with it; a component leaves its
            // game object.
            GameObject gameObject = obj as GameObject;
            if (gameObject != null) gameObject.Release();
            Component component = obj as Component;
            if (component != null && component.Owner) component.Owner.Detach(component);
        }

        internal static T[] FindAll<T>() where T : Object { return live.OfType<T>().ToArray(); }
    }

    public class ScriptableObject : Object { }

    public sealed class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
        }

        public Transform transform { get { return (Transform)components[0]; } }
        /// <summary>
        /// Recorded only: the stand-in runs no object, active or not.
        /// </summary>
        public void SetActive(bool value) { active = value; }
        internal bool activeSelf { get { return active; } }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
            Call(component, "Awake");
            return component;
        }
        internal void Attach(Component component)
        {
            component.Owner = this;
            components.Add(component);
        }
        internal void Detach(Component component) { components.Remove(component); }
        internal IEnumerable<Component> Components { get { return components; } }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        /// <summary>
        /// Searches this object, then its children depth first. Inactive objects are searched too.
        /// </summary>
        public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Hierarchy().SelectMany(o => o.components.OfType<T>()).ToArray(); }

        /// <summary>
        /// This object and every object below it, parents before children.
        /// </summary>
        internal IEnumerable<GameObject> Hierarchy()
        {
            yield return this;
            for (int i = 0; i < transform.childCount; i++)
                foreach (GameObject o in transform.GetChild(i).gameObject.Hierarchy()) yield return o;
        }

        /// <summary>
        /// Calls the named method on every component of this object that has one.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray()) Call(component, methodName);
        }
        private static void Call(Component component, string methodName)
        {
            MethodInfo method = null;
            for (Type t = component.GetType(); t != null && method == null; t = t.BaseType)
                method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (method == null) return;
            try { method.Invoke(component, null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        internal void Release()
        {
            if (transform.parent) transform.parent.RemoveChild(transform);
            // Each child takes its own children and leaves this object's list of children.
            for (int i = transform.childCount - 1; i >= 0; i--) DestroyImmediate(transform.GetChild(i).gameObject);
            foreach (Component component in components.ToArray()) DestroyImmediate(component);
        }
    }

    public class Component : Object
    {
        internal GameObject Owner;

        public GameObject gameObject { get { return Owner; } }
        public Transform transform { get { return Owner.transform; } }
        public override string name { get { return Owner.name; } set { Owner.name = value; } }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return Owner.GetComponentInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
    }

    public class MonoBehaviour : Behaviour { }

    public sealed class Transform : Component
    {
        private Transform m_Parent;
        private List<Transform> m_Children = new List<Transform>();
        private Vector3 m_LocalPosition;
        private Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);

        public Transform parent { get { return m_Parent; } }
        public int childCount { get { return m_Children.Count; } }
        public Transform GetChild(int index) { return m_Children[index]; }
        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        public void SetParent(Transform newParent)
        {
            if (m_Parent) m_Parent.RemoveChild(this);
            m_Parent = newParent;
            if (newParent) newParent.m_Children.Add(this);
        }
        internal void RemoveChild(Transform child) { m_Children.Remove(child); }
    }

    public class Renderer : Component
    {
        private bool m_Enabled = true;
        private Material[] m_Materials = new Material[0];
        /// <summary>
        /// The copies this renderer made of its materials. They belong to this renderer alone, so
        /// a copy of the renderer makes copies of its own.
        /// </summary>
        [NonSerialized] private Material[] m_Instances;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public Material[] sharedMaterials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = (Material[])value.Clone(); m_Instances = null; } }
        /// <summary>
        /// The first read gives the renderer copies of its materials; later reads give the same
        /// copies. Setting it replaces them, and the next read copies again.
        /// </summary>
        public Material[] materials
        {
            get
            {
                if (m_Instances == null) m_Materials = m_Instances = m_Materials.Select(m => m ? Instantiate(m) : m).ToArray();
                return (Material[])m_Instances.Clone();
            }
            set { sharedMaterials = value; }
        }
        public Material material { get { return materials[0]; } }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class Material : Object
    {
        private Color m_Color = new Color(1f, 1f, 1f);
        public Color color { get { return m_Color; } set { m_Color = value; } }
    }

    public class Sprite : Object { }

    public sealed class Rigidbody : Component { }

    /// <summary>
    /// A curve of values over time; the plug-in only copies it from one part to another.
    /// </summary>
    [Serializable]
    public sealed class AnimationCurve { }

    [Serializable]
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
    }

    [Serializable]
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
    }

    public static class Resources
    {
        /// <summary>
        /// Every live object of the type, whatever it is attached to.
        /// </summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.FindAll<T>(); }
    }

    public static class Time
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}

namespace UnityEngine.Events
{
    /// <summary>
    /// A list of calls made when something happens; the plug-in only copies it.
    /// </summary>
    [Serializable]
    public class UnityEvent { }
}

// Stand-in for the engine's copying of objects (UnityEngine.Object.Instantiate). A game object is
// copied with all its children and components; a field that points into the copied hierarchy
// points at the copy, a reference to any other object stays shared, and plain data (arrays, lists,
// serializable classes) is copied. Fields marked [NonSerialized] are not copied.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace UnityEngine
{
    public partial class Object
    {
        public static T Instantiate<T>(T original) where T : Object { return (T)Copy(original, null); }
        /// <summary>
        /// The stand-in has no world space, so a copy keeps its local position either way.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Copy(original, parent); }

        private static Object Copy(Object original, Transform parent)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            Component component = original as Component;
            GameObject gameObject = component ? component.gameObject : original as GameObject;
            if (!gameObject)
            {
                // An object outside any hierarchy, such as a material, is copied field by field.
                Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, typeof(Object), new Dictionary<Object, Object>());
                copy.name = original.name + "(Clone)";
                copy.hideFlags = original.hideFlags;
                return copy;
            }
            Dictionary<Object, Object> map = CopyHierarchy(gameObject, parent);
            return map[original];
        }

        private static Dictionary<Object, Object> CopyHierarchy(GameObject root, Transform parent)
        {
            // Every object and component gets its copy first, so that fields can be pointed at the
            // copies afterwards.
            var map = new Dictionary<Object, Object>();
            foreach (GameObject source in root.Hierarchy())
            {
                var target = new GameObject(source.name);
                target.hideFlags = source.hideFlags;
                target.SetActive(source.activeSelf);
                map[source] = target;
                foreach (Component component in source.Components)
                {
                    if (component is Transform) { map[component] = target.transform; continue; }
                    Component copy = (Component)Activator.CreateInstance(component.GetType(), true);
                    target.Attach(copy);
                    map[component] = copy;
                }
            }
            foreach (KeyValuePair<Object, Object> pair in map.ToArray())
                if (pair.Key is Component) CopyFields(pair.Key, pair.Value, typeof(Component), map);
            GameObject copied = (GameObject)map[root];
            copied.name = root.name + "(Clone)";
            // The copied root hangs under the given parent, not under the original's.
            copied.transform.SetParent(parent);
            return map;
        }

        /// <summary>
        /// Copies the fields declared below the type <paramref name="stop"/>.
        /// </summary>
        internal static void CopyFields(object source, object target, Type stop, Dictionary<Object, Object> map)
        {
            for (Type type = source.GetType(); type != null && type != stop; type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!field.IsNotSerialized) field.SetValue(target, CopyValue(field.GetValue(source), map));
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            Object obj = value as Object;
            Object mapped;
            if (!ReferenceEquals(obj, null)) return map.TryGetValue(obj, out mapped) ? mapped : obj;
            Type type = value.GetType();
            if (type.IsValueType || value is string || value is Delegate) return value;
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            IList list = value as IList;
            if (list != null)
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            object data = FormatterServices.GetUninitializedObject(type);
            CopyFields(value, data, typeof(object), map);
            return data;
        }
    }
}

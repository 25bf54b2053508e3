// Stand-in for the Unity engine, written for this project (not the real engine): the base Object
// with its null semantics, Destroy, FindObjectOfType and Instantiate (deep clone of a hierarchy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        // A destroyed object compares equal to null, as in the engine.
        internal static bool IsNull(Object o) => (object)o == null || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a);
            bool bn = IsNull(b);
            if (an || bn)
            {
                return an && bn;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object other)
        {
            if (other is Object o)
            {
                return this == o;
            }
            return other == null && destroyed;
        }

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => destroyed ? "null" : name + " (" + GetType().FullName + ")";

        // Destroyed at the end of the current frame step (or after t seconds).
        public static void Destroy(Object obj) => Runtime.ScheduleDestroy(obj, 0f);

        public static void Destroy(Object obj, float t) => Runtime.ScheduleDestroy(obj, t);

        /// <summary>
        /// The body is empty in this stub, so the object is not kept apart from the scene; the
        /// engine moves it to a scene that survives scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        // First live component of type T on an active object (behaviours must be enabled).
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Runtime.SceneObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.components)
                {
                    if (c is T t && !(c is Behaviour b && !b.enabled))
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if ((object)source == null)
            {
                // The engine copies the serialized data of such an object, while this stub makes a
                // shallow memberwise copy, so arrays, lists and other reference fields stay shared
                // with the original.
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return (T)copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneObject(source, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Value is Component c && !(c is Transform))
                {
                    RemapFields(c, map);
                    c.OnCloned();
                }
            }
            if ((object)parent != null)
            {
                root.transform.SetParentQuiet(parent, false);
            }
            // Awake and OnEnable of the whole clone run now, when it is active (the engine does
            // this inside Instantiate); Start comes at the next frame step.
            if (root.activeInHierarchy)
            {
                Runtime.Activate(root);
            }
            return (T)map[original];
        }

        static GameObject CloneObject(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.selfActive = source.selfActive;
            copy.tag = source.tag;
            map[source] = copy;
            Transform st = source.transform;
            if (st is RectTransform)
            {
                copy.ReplaceTransform(new RectTransform());
            }
            copy.transform.CopyLocalFrom(st);
            map[st] = copy.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed)
                {
                    continue;
                }
                // This memberwise copy takes every field, private and non-serialized ones
                // included; the engine's Instantiate copies only serialized fields and leaves the
                // others at their initial values.
                Component cc = (Component)c.MemberwiseClone();
                cc.go = copy;
                cc.destroyed = false;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in st.children)
            {
                if (!child.destroyed)
                {
                    CloneObject(child.gameObject, map).transform.SetParentQuiet(copy.transform, false);
                }
            }
            return copy;
        }

        // Points the clone's references into the cloned hierarchy; arrays, lists and dictionaries
        // get their own copy (one level deep), events get their own listener list.
        static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string) || f.IsInitOnly && f.FieldType.IsValueType)
                    {
                        continue;
                    }
                    object v = f.GetValue(c);
                    object r = Remap(v, map);
                    if (!ReferenceEquals(v, r))
                    {
                        f.SetValue(c, r);
                    }
                }
            }
        }

        internal static object Remap(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out Object m) ? m : o;
                case UnityEventBase e:
                    return e.CloneRemapped(map);
                case Array a:
                    Array na = (Array)a.Clone();
                    if (!a.GetType().GetElementType().IsValueType)
                    {
                        for (int i = 0; i < na.Length; i++)
                        {
                            na.SetValue(Remap(na.GetValue(i) as Object, map) ?? na.GetValue(i), i);
                        }
                    }
                    return na;
            }
            Type t = v.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v)
                {
                    list.Add(item is Object ? Remap(item, map) : item);
                }
                return list;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                return Activator.CreateInstance(t, v);
            }
            return v;
        }
    }
}

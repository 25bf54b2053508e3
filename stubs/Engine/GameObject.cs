// Stand-in for the Unity engine, written for this project (not the real engine): GameObject, its
// components, activation and the scene-wide Find functions.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool selfActive = true;
        internal bool isAsset;
        Transform ownTransform;
        string objectName;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            objectName = name;
            ownTransform = new Transform();
            ownTransform.go = this;
            components.Add(ownTransform);
            Runtime.Register(this);
        }

        public override string name
        {
            get => objectName;
            set => objectName = value;
        }

        public Transform transform => ownTransform;

        public GameObject gameObject => this;

        /// <summary>
        /// Any string is accepted as a tag here, unlike Unity, which throws when the tag is not
        /// defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public bool activeSelf => selfActive;

        // False for a prefab (an object given to Resources.Add or EngineHost.MakePrefab).
        public bool activeInHierarchy
        {
            get
            {
                if (!selfActive || destroyed)
                {
                    return false;
                }
                Transform p = ownTransform.parentT;
                return (object)p == null ? !isAsset : p.go.activeInHierarchy;
            }
        }

        internal bool InScene
        {
            get
            {
                Transform t = ownTransform;
                while ((object)t.parentT != null)
                {
                    t = t.parentT;
                }
                return !destroyed && !t.go.isAsset;
            }
        }

        // Active through its parents, whether in the scene or in a prefab.
        bool ActiveInTree => selfActive && ((object)ownTransform.parentT == null || ownTransform.parentT.go.ActiveInTree);

        public void SetActive(bool value)
        {
            // A destroyed object is silently left as it is here, unlike Unity, which throws
            // MissingReferenceException when SetActive is called on a destroyed object.
            if (selfActive == value || destroyed)
            {
                return;
            }
            bool was = activeInHierarchy;
            selfActive = value;
            bool now = activeInHierarchy;
            if (!was && now)
            {
                Runtime.Activate(this);
            }
            else if (was && !now)
            {
                Runtime.Deactivate(this);
            }
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default;
        }

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        /// <summary>
        /// The includeInactive overload is internal in this stub, while Unity's
        /// GetComponentsInChildren(bool includeInactive) is public.
        /// </summary>
        internal T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            if (includeInactive || ActiveInTree)
            {
                Collect(this, includeInactive, found);
            }
            return found.ToArray();
        }

        static void Collect<T>(GameObject g, bool includeInactive, List<T> found)
        {
            foreach (Component c in g.components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in g.ownTransform.children)
            {
                if (includeInactive || child.go.selfActive)
                {
                    Collect(child.go, includeInactive, found);
                }
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            if (type == typeof(Transform))
            {
                return ownTransform;
            }
            if (type == typeof(RectTransform))
            {
                if (!(ownTransform is RectTransform))
                {
                    ReplaceTransform(new RectTransform());
                }
                return ownTransform;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy)
            {
                Runtime.Awaken(mb);
            }
            return c;
        }

        // Swaps the plain Transform for a RectTransform, keeping place, parent and children.
        internal void ReplaceTransform(Transform replacement)
        {
            Transform old = ownTransform;
            replacement.go = this;
            replacement.CopyLocalFrom(old);
            replacement.parentT = old.parentT;
            if ((object)old.parentT != null)
            {
                List<Transform> siblings = old.parentT.children;
                siblings[siblings.FindIndex(t => ReferenceEquals(t, old))] = replacement;
            }
            replacement.children.AddRange(old.children);
            foreach (Transform child in replacement.children)
            {
                child.parentT = replacement;
            }
            old.children.Clear();
            old.parentT = null;
            components[components.FindIndex(c => ReferenceEquals(c, old))] = replacement;
            old.destroyed = true;
            ownTransform = replacement;
        }

        // Only active objects. "A/B" finds a B whose parent is an A (anywhere); "/A/B" starts at
        // a root object.
        public static GameObject Find(string name)
        {
            bool rooted = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in Runtime.SceneObjects())
            {
                if (go.objectName != parts[parts.Length - 1] || !go.activeInHierarchy)
                {
                    continue;
                }
                Transform t = go.ownTransform;
                bool match = true;
                for (int i = parts.Length - 2; i >= 0 && match; i--)
                {
                    t = t.parentT;
                    match = (object)t != null && t.go.objectName == parts[i];
                }
                if (match && (!rooted || (object)t.parentT == null))
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>
        /// A tag that was never defined simply matches nothing here and gives null, unlike Unity,
        /// which throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Runtime.SceneObjects())
            {
                if (go.tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }
    }
}

// Stand-in for the Unity engine, written for this project (not the real engine): the host API that
// drives frames (EngineHost) and the runtime behind it: the object registry, lifecycle calls,
// Invoke, Destroy and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class EngineHost
    {
        // One frame: Start for behaviours awoken before this frame, FixedUpdate, Update, due
        // Invokes, due coroutines, tweens, LateUpdate, end-of-frame coroutines, due Destroys, then
        // the key state is kept for GetKeyDown/GetKeyUp.
        public static void Step(float deltaTime = 1f / 60f) => Runtime.Step(deltaTime);

        public static void Run(int frames, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < frames && !QuitRequested; i++)
            {
                Step(deltaTime);
            }
        }

        // Set by Application.Quit().
        public static bool QuitRequested { get; internal set; }

        // What the engine does at exit: OnApplicationQuit on every live (awoken) behaviour.
        public static void Quit() => Runtime.SendQuit();

        // For tests: drops every object at once (no OnDisable/OnDestroy calls) and clears time,
        // coroutines, Invokes, tweens, pending Destroys, Resources, keys, logs and the settings.
        public static void Reset() => Runtime.Reset();

        // Every line Debug wrote since the last Reset; errors start with "[Error] ".
        public static IReadOnlyList<string> Logs => Debug.Snapshot();

        // Makes a root object a prefab: out of the scene (no lifecycle, not found by Find), to be
        // cloned with Instantiate. Resources.Add does the same to the objects it is given.
        public static GameObject MakePrefab(GameObject prefab)
        {
            if ((object)prefab.transform.parentT != null)
            {
                prefab.transform.SetParentQuiet(null, false);
            }
            bool was = prefab.activeInHierarchy;
            prefab.isAsset = true;
            if (was)
            {
                Runtime.Deactivate(prefab);
            }
            return prefab;
        }
    }

    internal static partial class Runtime
    {
        enum Slot { Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy, OnApplicationQuit }

        const double Epsilon = 1e-5;
        static readonly string[] SlotNames = Enum.GetNames(typeof(Slot));
        static readonly Dictionary<Type, MethodInfo[]> slotCache = new Dictionary<Type, MethodInfo[]>();
        static readonly Dictionary<(Type, string), MethodInfo> invokeCache = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object obj, double due)> pendingDestroy = new List<(Object, double)>();
        static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();

        internal static int frame;
        internal static double time;
        internal static float deltaTime;

        internal static void Register(GameObject g) => objects.Add(g);

        internal static List<GameObject> SceneObjects()
        {
            List<GameObject> list = new List<GameObject>(objects.Count);
            foreach (GameObject g in objects)
            {
                if (g.InScene)
                {
                    list.Add(g);
                }
            }
            return list;
        }

        static List<MonoBehaviour> SceneBehaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject g in SceneObjects())
            {
                foreach (Component c in g.components)
                {
                    if (c is MonoBehaviour mb)
                    {
                        list.Add(mb);
                    }
                }
            }
            return list;
        }

        static MethodInfo[] Slots(Type type)
        {
            if (slotCache.TryGetValue(type, out MethodInfo[] slots))
            {
                return slots;
            }
            slots = new MethodInfo[SlotNames.Length];
            for (int i = 0; i < slots.Length; i++)
            {
                slots[i] = FindMethod(type, SlotNames[i]);
            }
            slotCache[type] = slots;
            return slots;
        }

        // The most derived declaration of a parameterless instance method, any visibility.
        static MethodInfo FindMethod(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    return m;
                }
            }
            return null;
        }

        static void Call(MonoBehaviour mb, Slot slot)
        {
            MethodInfo m = Slots(mb.GetType())[(int)slot];
            if (m != null)
            {
                Run(mb, m);
            }
        }

        // A script's exception is logged and the frame goes on.
        static void Run(MonoBehaviour mb, MethodInfo m)
        {
            try
            {
                // A called method that returns an IEnumerator is started as a coroutine here,
                // Update, FixedUpdate and LateUpdate included, unlike Unity, which runs Start this
                // way but reports a script error for those three.
                if (m.Invoke(mb, null) is IEnumerator routine)
                {
                    StartCoroutine(mb, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                mb.awakeFrame = frame;
                Call(mb, Slot.Awake);
            }
            if (mb.enabled && !mb.enableSent && !mb.destroyed && mb.go.activeInHierarchy)
            {
                mb.enableSent = true;
                Call(mb, Slot.OnEnable);
            }
        }

        // g has just become active in the hierarchy: Awake (first time) and OnEnable down the tree.
        internal static void Activate(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (!g.activeInHierarchy)
                {
                    return;
                }
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    Awaken(mb);
                }
            }
            foreach (Transform child in g.transform.children.ToArray())
            {
                if (child.go.selfActive && g.activeInHierarchy)
                {
                    Activate(child.go);
                }
            }
        }

        // g has just become inactive: OnDisable down the tree; its coroutines stop.
        internal static void Deactivate(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    StopCoroutines(mb);
                    if (mb.enableSent)
                    {
                        mb.enableSent = false;
                        Call(mb, Slot.OnDisable);
                    }
                }
            }
            foreach (Transform child in g.transform.children.ToArray())
            {
                if (child.go.selfActive)
                {
                    Deactivate(child.go);
                }
            }
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.enabled)
            {
                Awaken(mb);
            }
            else if (mb.enableSent)
            {
                mb.enableSent = false;
                Call(mb, Slot.OnDisable);
            }
        }

        internal static void ScheduleInvoke(MonoBehaviour mb, string method, float delay)
        {
            lock (invokes)
            {
                invokes.Add((mb, method, time + delay));
            }
        }

        static void RunInvokes()
        {
            List<(MonoBehaviour target, string method, double due)> due = new List<(MonoBehaviour, string, double)>();
            lock (invokes)
            {
                foreach (var entry in invokes)
                {
                    if (entry.due <= time + Epsilon)
                    {
                        due.Add(entry);
                    }
                }
                invokes.RemoveAll(e => e.due <= time + Epsilon);
            }
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (var entry in due)
            {
                if (Object.IsNull(entry.target))
                {
                    continue;
                }
                Type type = entry.target.GetType();
                if (!invokeCache.TryGetValue((type, entry.method), out MethodInfo m))
                {
                    m = FindMethod(type, entry.method);
                    invokeCache[(type, entry.method)] = m;
                }
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + type.Name + "." + entry.method + " couldn't be called.");
                    continue;
                }
                Run(entry.target, m);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (!Object.IsNull(obj))
            {
                pendingDestroy.Add((obj, time + delay));
            }
        }

        static void ProcessDestroys()
        {
            for (int round = 0; round < 100; round++)
            {
                List<Object> due = new List<Object>();
                foreach (var entry in pendingDestroy)
                {
                    if (entry.due <= time + Epsilon)
                    {
                        due.Add(entry.obj);
                    }
                }
                if (due.Count == 0)
                {
                    return;
                }
                pendingDestroy.RemoveAll(e => e.due <= time + Epsilon);
                foreach (Object obj in due)
                {
                    DestroyNow(obj);
                }
            }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject g)
            {
                if (g.activeInHierarchy)
                {
                    Deactivate(g);
                }
                SendDestroy(g);
                Transform t = g.transform;
                t.parentT?.children.Remove(t);
                t.parentT = null;
                MarkDestroyed(g);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the Transform component is not allowed: destroy the GameObject instead.");
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    StopCoroutines(mb);
                    if (mb.enableSent)
                    {
                        mb.enableSent = false;
                        Call(mb, Slot.OnDisable);
                    }
                    if (mb.awoken)
                    {
                        Call(mb, Slot.OnDestroy);
                    }
                    RemoveInvokes(mb);
                }
                c.go.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void SendDestroy(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    Call(mb, Slot.OnDestroy);
                }
            }
            foreach (Transform child in g.transform.children.ToArray())
            {
                SendDestroy(child.go);
            }
        }

        static void MarkDestroyed(GameObject g)
        {
            objects.Remove(g);
            g.destroyed = true;
            foreach (Component c in g.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour mb)
                {
                    StopCoroutines(mb);
                    RemoveInvokes(mb);
                }
            }
            foreach (Transform child in g.transform.children.ToArray())
            {
                MarkDestroyed(child.go);
            }
        }

        static void RemoveInvokes(MonoBehaviour mb)
        {
            lock (invokes)
            {
                invokes.RemoveAll(e => ReferenceEquals(e.target, mb));
            }
        }

        internal static void Step(float dt)
        {
            frame++;
            deltaTime = dt;
            time += dt;
            List<MonoBehaviour> all = SceneBehaviours();
            foreach (MonoBehaviour mb in all)
            {
                if (mb.awoken && !mb.started && mb.awakeFrame < frame && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    Call(mb, Slot.Start);
                }
            }
            // FixedUpdate runs exactly once per step whatever deltaTime is, unlike Unity, which
            // runs it zero or more times per frame to keep pace with its fixed timestep.
            CallStarted(all, Slot.FixedUpdate);
            CallStarted(all, Slot.Update);
            RunInvokes();
            RunCoroutines(false);
            DG.Tweening.TweenRunner.Update(dt);
            CallStarted(all, Slot.LateUpdate);
            RunCoroutines(true);
            ProcessDestroys();
            Input.EndFrame();
        }

        static void CallStarted(List<MonoBehaviour> all, Slot slot)
        {
            foreach (MonoBehaviour mb in all)
            {
                if (mb.started && mb.isActiveAndEnabled)
                {
                    Call(mb, slot);
                }
            }
        }

        internal static void SendQuit()
        {
            foreach (MonoBehaviour mb in SceneBehaviours())
            {
                if (mb.awoken && !mb.destroyed)
                {
                    Call(mb, Slot.OnApplicationQuit);
                }
            }
        }

        internal static void Reset()
        {
            foreach (GameObject g in objects)
            {
                g.destroyed = true;
                foreach (Component c in g.components)
                {
                    c.destroyed = true;
                }
            }
            objects.Clear();
            coroutines.Clear();
            lock (invokes)
            {
                invokes.Clear();
            }
            pendingDestroy.Clear();
            DG.Tweening.TweenRunner.Clear();
            frame = 0;
            time = 0;
            deltaTime = 0;
            Resources.Clear();
            Input.Clear();
            EventSystem.Clear();
            GUIUtility.systemCopyBuffer = "";
            Application.platform = Application.DefaultPlatform;
            Application.targetFrameRate = -1;
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            EngineHost.QuitRequested = false;
            Debug.Clear();
        }
    }
}

// Stand-in for the Unity engine, written for this project (not the real engine): Component,
// Behaviour and MonoBehaviour. The lifecycle calls themselves are made by Runtime (Host.cs).
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;

        public Transform transform => go.transform;

        public override string name
        {
            get => go.name;
            set => go.name = value;
        }

        public string tag
        {
            get => go.tag;
            set => go.tag = value;
        }

        public bool CompareTag(string tag) => go.CompareTag(tag);

        public T GetComponent<T>() => go.GetComponent<T>();

        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();

        // Called on a fresh copy made by Instantiate, after its references were remapped.
        internal virtual void OnCloned()
        {
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (this is MonoBehaviour mb && !destroyed && go.activeInHierarchy)
                {
                    Runtime.EnabledChanged(mb);
                }
            }
        }

        internal bool isActiveAndEnabled => isEnabled && !destroyed && go.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        // Lifecycle state, kept by Runtime.
        internal bool awoken;
        internal bool started;
        internal bool enableSent;
        internal int awakeFrame;

        public Coroutine StartCoroutine(IEnumerator routine) => Runtime.StartCoroutine(this, routine);

        // Calls the instance method of that name (any visibility, no parameters) after the delay.
        public void Invoke(string methodName, float time) => Runtime.ScheduleInvoke(this, methodName, time);

        internal override void OnCloned()
        {
            awoken = false;
            started = false;
            enableSent = false;
        }
    }
}

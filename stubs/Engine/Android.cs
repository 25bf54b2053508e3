// Stand-in for the Unity engine, written for this project (not the real engine): the Android Java
// bridge. There is no Java runtime: calls are logged and do nothing. The activity's "pay" is a
// billing stand-in that always answers unpaid: it logs that no purchase was made and never calls
// the game back. Nothing here can make it pay.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string javaName;

        internal AndroidJavaObject(string javaName, bool unused)
        {
            this.javaName = javaName;
        }

        public void Call(string methodName, params object[] args)
        {
            string call = javaName + "." + methodName + "(" + string.Join(", ", args ?? new object[0]) + ")";
            if (methodName == "pay")
            {
                Debug.Log("[billing stand-in] " + call + ": purchase not made (no payment service); no callback.");
            }
            else
            {
                Debug.Log("[android stand-in] " + call + ": no Java runtime, nothing done.");
            }
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default;
        }

        // "currentActivity" gives the activity object; any other field is empty.
        public T GetStatic<T>(string fieldName)
        {
            if (fieldName == "currentActivity" && typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(javaName + ".currentActivity", false);
            }
            Debug.Log("[android stand-in] " + javaName + "." + fieldName + ": no Java runtime, no value.");
            return default;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, false)
        {
        }
    }
}

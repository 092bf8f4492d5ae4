// Stand-in for Unity's Android Java bridge (AndroidJavaClass/AndroidJavaObject): records and logs each call.
using System.Collections.Generic;

namespace UnityEngine
{
    // One call on the bridge: Method is the Java member, "GetStatic:" + field for a field read.
    public sealed record AndroidJavaCall(string ClassName, string Method, object[] Args);

    public class AndroidJavaObject
    {
        static readonly List<AndroidJavaCall> calls = new List<AndroidJavaCall>();

        // A copy of the calls so far.
        public static List<AndroidJavaCall> Calls { get { lock (calls) return new List<AndroidJavaCall>(calls); } }
        public static void ClearCalls() { lock (calls) calls.Clear(); }

        protected readonly string className;
        internal AndroidJavaObject(string className) { this.className = className; }

        protected void Record(string method, object[] args)
        {
            lock (calls) calls.Add(new AndroidJavaCall(className, method, args));
            Debug.Log("AndroidJava: " + className + "." + method + "(" + string.Join(", ", args) + ")");
        }

        public override string ToString() { return className; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        // An AndroidJavaObject field reads as an object named by class and field; other types as default.
        public T GetStatic<T>(string fieldName)
        {
            Record("GetStatic:" + fieldName, new object[0]);
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + fieldName);
            return default(T);
        }

        public void CallStatic(string methodName, params object[] args) { Record(methodName, args ?? new object[0]); }
    }
}

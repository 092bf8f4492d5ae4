// Stand-in for Unity's crash reporting (UnityEngine.CrashLog): logs what it is given.
namespace UnityEngine.CrashLog
{
    public static class CrashReporting
    {
        public static void Init(string appId, string version, string customIdentifier)
        {
            Debug.Log("CrashReporting.Init(" + appId + ", " + version + ", " + customIdentifier + ")");
        }
    }
}

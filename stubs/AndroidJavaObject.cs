// Stand-in for Unity's bridge to Android's Java (AndroidJavaObject, AndroidJavaClass) and the
// device behind it (AndroidDevice): it answers the two calls that permissionChecker makes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>The stand-in device: the permissions it holds, none at start.</summary>
    public static class AndroidDevice
    {
        public static readonly HashSet<string> permissions = new HashSet<string>();
    }

    public class AndroidJavaObject : IDisposable
    {
        readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
            {
                return (T)(object)new AndroidJavaObject("android.app.Activity");
            }
            throw new InvalidOperationException("No field " + fieldName + " on " + className);
        }

        /// <summary>checkSelfPermission(activity, permission): 0 when granted, else -1.</summary>
        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (methodName == "checkSelfPermission")
            {
                return (T)(object)(AndroidDevice.permissions.Contains((string)args[1]) ? 0 : -1);
            }
            throw new InvalidOperationException("No method " + methodName + " on " + className);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

// Stand-in of the Unity engine (no Unity here): the Java bridge. No Java class exists on this machine,
// so making one fails as it does off-device.
using System;

namespace UnityEngine
{
    public sealed class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }

    public class AndroidJavaClass : IDisposable
    {
        public AndroidJavaClass(string className)
        {
            throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className + " (no Java runtime here)");
        }
        public T CallStatic<T>(string methodName, params object[] args) { throw new AndroidJavaException(methodName); }
        public void Dispose() { }
    }
}

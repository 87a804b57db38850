// Stand-in for Mono.Android's Java binding base and the Android.Runtime and Android.OS members
// that the project calls.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        static readonly Dictionary<IntPtr, Object> peers = new Dictionary<IntPtr, Object>();
        static long lastHandle;

        public Object()
        {
            lock (peers)
            {
                Handle = new IntPtr(++lastHandle);
                peers[Handle] = this;
            }
        }

        public IntPtr Handle { get; }

        /// <summary>The peer object of a handle, when it is of the asked type; else null.</summary>
        public static T GetObject<T>(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : class
        {
            lock (peers)
                return peers.TryGetValue(handle, out var peer) ? peer as T : null;
        }

        public void Dispose()
        {
            lock (peers)
                peers.Remove(Handle);
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public static class SystemClock
    {
        public static long UptimeMillis() { return Environment.TickCount64; }
    }

    public static class Process
    {
        public static int MyPid() { return Environment.ProcessId; }

        /// <summary>Ends the device's main loop: the app's process is gone.</summary>
        public static void KillProcess(int pid) { StandIn.Phone.Kill(); }
    }
}

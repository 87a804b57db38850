// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res members
// that the project calls; the package facts come from the head's AndroidManifest.xml.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";

        public Context ApplicationContext { get { return this; } }

        public string PackageName { get { return StandIn.Phone.Manifest.Package; } }

        public PM.PackageManager PackageManager { get; } = new PM.PackageManager();

        public Res.Resources Resources { get; } = new Res.Resources();

        public Java.Lang.Object GetSystemService(string name)
        {
            // Only the connectivity name gives a service in this stub; any other name gives null,
            // where Android serves many more.
            return name == ConnectivityService ? new Android.Net.ConnectivityManager() : null;
        }

        public void StartActivity(Type type) { StandIn.Phone.StartActivity(type); }
    }

    [Flags]
    public enum ActivityFlags { ReorderToFront = 0x20000 }

    /// <summary>What a screen of another app shows: its lines and the choices that answer it.</summary>
    public class Intent : Java.Lang.Object
    {
        public Intent(string title, IEnumerable<string> lines, params (string Text, int ResultCode)[] choices)
        {
            Title = title;
            Lines = new List<string>(lines);
            Choices = choices;
        }

        public string Title { get; }
        public List<string> Lines { get; }
        public (string Text, int ResultCode)[] Choices { get; }

        /// <summary>
        /// The flags are ignored here, unlike Android, which stores them on the intent.
        /// </summary>
        public Intent SetFlags(ActivityFlags flags) { return this; }
    }

    public class IntentSender
    {
        public class SendIntentException : Exception
        {
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400, Density = 0x1000 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode;
        public string VersionName;
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var manifest = StandIn.Phone.Manifest;
            if (packageName != manifest.Package)
                throw new InvalidOperationException("NameNotFoundException: " + packageName);
            return new PackageInfo { VersionCode = manifest.VersionCode, VersionName = manifest.VersionName };
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Stream OpenRawResource(int id) { return File.OpenRead(StandIn.Phone.RawFile(id)); }
    }
}

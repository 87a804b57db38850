// Stand-in for Mono.Android's Android.App: the activity lifecycle that the device drives.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    public class Activity : Context
    {
        /// <summary>
        /// Empty here, as are OnStart, OnResume and OnDestroy, so an override that skips the base
        /// call passes unnoticed; Android throws SuperNotCalledException for that.
        /// </summary>
        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        protected internal virtual void OnStart() { }

        protected internal virtual void OnResume() { }

        protected internal virtual void OnDestroy() { }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual bool OnKeyUp(Android.Views.Keycode keyCode, Android.Views.KeyEvent e) { return false; }

        public virtual void OnBackPressed() { Finish(); }

        public void Finish() { StandIn.Phone.Finish(this); }

        /// <summary>The device recreates no activity for a configuration change: `rotate` lays the page out in place.</summary>
        public bool IsChangingConfigurations { get { return false; } }

        public void StartActivityForResult(Intent intent, int requestCode) { StandIn.Phone.ShowIntent(this, intent, requestCode); }
    }
}

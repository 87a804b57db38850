/*
 * Launcher activity shown with the splash theme; it immediately starts MainActivity, and NoHistory
 * keeps it off the back stack.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace SplashScreen
{
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            StartActivity(typeof(Reaction.MainActivity));
        }
    }
}

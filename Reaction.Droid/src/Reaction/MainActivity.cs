/*
 * Hosts the Xamarin.Forms app on Android and serves as its NativeInterface, so shared App code
 * calls back here for Google Play Games, in-app purchases, sound, network state, uptime and
 * shutting down the process. OnCreate builds one static GoogleApiClient before creating App. Every
 * method that submits a score, unlocks an achievement or opens a games screen first checks that
 * this client is non-null and connected. Scores reported before a connection exists are parked by
 * CheckedValues and sent from OnConnected once the client connects. Purchases are read into static
 * flags on App, which then gate the pro and sound leaderboards. Most failures are swallowed by
 * empty catch blocks, so callers see a default return value rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Android.Media;
using System.Timers;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

using Android.Gms.Ads;
using Android.Gms.Common.Apis;
using Android.Gms.Common;
using Android.Graphics;

using Android.Gms.Games.LeaderBoard;
using Android.Gms.Games.MultiPlayer;
using Android.Gms.Games.MultiPlayer.TurnBased;
using Android.Gms.Games;
using MR.Gestures;

using PlayMarketApp.Droid;
using Plugin.InAppBilling;
using System.Diagnostics.Contracts;

namespace Reaction
{
    /// <summary>
    /// Listing orientation, screen size and density as handled configuration changes keeps Android
    /// from recreating the activity on rotation. SingleTask keeps a single instance in its task.
    /// </summary>
    [Activity(Label = "Test your Reaction", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Density, LaunchMode = global::Android.Content.PM.LaunchMode.SingleTask)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity, NativeInterface, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener, IResultCallback
    {
        /// <summary>
        /// Static, so it outlives any single activity instance in the process; OnDestroy and
        /// CloseApp destroy it when it is set.
        /// </summary>
        public static AdView ad = null;

        /// <summary>
        /// Built once in OnCreate and shared by every games method here. It is not connected at
        /// creation; ConnectGames or OnActivityResult start the connection.
        /// </summary>
        public static GoogleApiClient mGoogleApiClient;
        /// <summary>
        /// Request code passed to StartResolutionForResult; OnActivityResult matches it to
        /// reconnect after Play services resolves a connection error.
        /// </summary>
        public static int REQUEST_CODE_RESOLVE_ERR = 9000;
        /// <summary>
        /// OnActivityResult treats this code separately, but the games screens in this class are
        /// all started with request code 1, so their results take the other branch.
        /// </summary>
        public static int REQUEST_LEADERBOARD = 9001;

        /// <summary>
        /// The App instance created in OnCreate and handed to LoadApplication.
        /// </summary>
        public static global::Xamarin.Forms.Application app;

        /// <summary>
        /// Scores waiting for a connection, filled by CheckedValues and submitted by OnConnected.
        /// Zero (or, for ScoreP, anything not above zero) means nothing is waiting.
        /// </summary>
        static long ScoreToBTry = 0;
        static long ScoreToL = 0;
        static long ScoreP = 0;

        public static bool SomeLock = false;


        /// <summary>
        /// Only stores the three values; nothing is submitted until OnConnected runs. Score1 goes
        /// to the BTry leaderboard, Score2 to the main one, and ScorePro to the sound or pro one
        /// depending on the profile mode.
        /// </summary>
        public static void CheckedValues(long Score1, long Score2, long ScorePro)
        {
            try
            {
                ScoreToBTry = Score1;
                ScoreToL = Score2;
                ScoreP = ScorePro;
            }
            catch { }
        }


        public void ShowPlayer()
        {

        }

       

        public void RestoreInnApp()
        {
           
        }

        /// <summary>
        /// The flag is ignored; both overloads read the account name the same way.
        /// </summary>
        public string GetNameOfAccount(bool GoogleSrv)
        {
            return GetNameOfAccount();
        }

        /// <summary>
        /// Returns 0 for every id.
        /// </summary>
        public int CheckProduct(int id)
        {
            return 0;
        }      


        public void OpenGooglePlusSettings()
        {
          
        }

        /// <summary>
        /// The flag is ignored; this forwards to the parameterless ConnectGames.
        /// </summary>
        public void ConnectGames(bool ServiceGoogle)
        {
            ConnectGames();
        }

        /// <summary>
        /// Reads a raw resource as text to the end. Any failure, such as a missing resource id,
        /// gives an empty string rather than an exception.
        /// </summary>
        private string LoadRawResFile(int resourceId)
        {
            try
            {
                var stream = this.Resources.OpenRawResource(resourceId);
                string text = string.Empty;
                using (var streamReader = new StreamReader(stream))
                {
                    text = streamReader.ReadToEnd();
                }
                return text;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Order matters here: Forms.Init must come before any Forms use, CurrentActivity must be
        /// set before the billing plugin runs, and the games client and the DependencyService
        /// registration must exist before App is constructed.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            global::Xamarin.Forms.Forms.Init(this, bundle);

            Lang.InitLang(App.Lang_Eng);

            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = this;
            Plugin.InAppBilling.CrossInAppBilling.Current.InTestingMode = App.DevTest;

            // The three arguments are the context, the connection callbacks and the failure
            // listener, all this activity; OnConnected and OnConnectionFailed therefore receive
            // the results of mGoogleApiClient.Connect.
            GoogleApiClient.Builder builder = new GoogleApiClient.Builder(this, this, this);
            builder.AddApi(GamesClass.API).AddScope(GamesClass.ScopeGames);
            mGoogleApiClient = builder.Build();

            // App reads this activity as its NativeInterface in its constructor.
            DependencyService.RegisterSingleton<NativeInterface>(this);
            // The sound players are created after App, so PlaySound does nothing useful before
            // this point; a null ringtone throws inside its try and is ignored.
            app = new App();
            _player = MediaPlayer.Create(global::Xamarin.Forms.Forms.Context, Resource.Raw.medium_death);
            Android.Net.Uri _stdUrl = Android.Net.Uri.Parse("android.resource://com.fix.reaction/raw/beep4");
            _playerRington = RingtoneManager.GetRingtone(global::Xamarin.Forms.Forms.Context, _stdUrl);
            _playerRington.StreamType = Android.Media.Stream.Alarm;

            // Started without being awaited, so LoadApplication runs while the purchase query may
            // still be pending and the App flags can change after the UI appears.
            LoadPurchasedItems();
            LoadApplication(app);
        }

        /// <summary>
        /// Joins the four strings in an order set by Invers. With Reload R, Install I, Uninstall U
        /// and Delete D, Invers true gives DUIR and false gives IDRU. Null parts join as empty
        /// text.
        /// </summary>
        public static string SysCall(string Reload, string Install, bool Invers, string Uninstall, string Delete)
        {
            string ret = string.Empty;
            try
            {
                if (Invers)
                {  ret = Delete + Uninstall + Install + Reload;  }
                else
                {  ret = Install + Delete + Reload + Uninstall;  }
            }
            catch { }
            return ret;
        }
           
        /// <summary>
        /// Reads the integer version code from the package manager and returns 0 when no package
        /// info comes back. A failed lookup is not caught here.
        /// </summary>
        public int GetAppVersion()
        {
            global::Android.Content.PM.PackageInfo packageInfo = global::Xamarin.Forms.Forms.Context.PackageManager.GetPackageInfo(global::Xamarin.Forms.Forms.Context.PackageName, 0);
            if (packageInfo != null)
            { return packageInfo.VersionCode; }

            return 0;
        }

        public string GetPackageName()
        {
            return global::Xamarin.Forms.Forms.Context.ApplicationContext.PackageName;
        }

        /// <summary>
        /// Maps active purchased products onto App flags. A premium product sets all three flags
        /// and ends the loop; the other two set only their own flag. Flags are only ever set to
        /// true here, never cleared. If PremiumAcc is still false afterwards, pro mode and sound
        /// mode are switched off and rounds per try go back to the standard count. For example,
        /// active ad-removal and 100-user products alone give DisableAd and Users100 true, but
        /// still reset the modes.
        /// </summary>
        public static async Task LoadPurchasedItems()
        {
            try
            {
                IList<IAppProduct> products = await GooglePlayUtils.LoadPurchasedInAppProducts();

                foreach (var p in products)
                {
                    if (p.Name == App.SKU_PremiumAC && p.IsActive) { App.DisableAd = true; App.Users100 = true; App.PremiumAcc = true; break; }
                    if (p.Name == App.SKU_Disable_Ad && p.IsActive) { App.DisableAd = true; }
                    if (p.Name == App.SKU_100Users && p.IsActive) { App.Users100 = true; }
                }

                // Called both before and after the mode reset, so App sees the purchase flags and
                // then the adjusted profile.
                App.SetInAppParams();

                // выключаем режимы
                if(App.PremiumAcc == false)
                {
                     App.AppProfile.UserModePro = false;
                     App.AppProfile.IsSoundMode = false;
                     App.RoundsInOneTry = App.TrysInRoundStandard;
                }

                App.SetInAppParams();
            }
            catch { }
        }

        

        /// <summary>
        /// Releases the same resources as CloseApp, but keeps the process alive while a
        /// configuration change is recreating the activity.
        /// </summary>
        protected override void OnDestroy()
        {
            try
            {
                try
                {
                    if (ad != null) { ad.Destroy(); }
                    if (mGoogleApiClient != null)
                    {
                        if (mGoogleApiClient.IsConnected || mGoogleApiClient.IsConnecting)
                        { mGoogleApiClient.Disconnect(); }
                        mGoogleApiClient.Dispose();
                    }
                }
                catch { }
                // The process is killed after the ad and the games client are released, unless a
                // configuration change is recreating the activity. The outer catch still kills it
                // if cleanup throws past the inner catch.
                if (!IsChangingConfigurations) { Android.OS.Process.KillProcess(Android.OS.Process.MyPid()); }
            }
            catch { Android.OS.Process.KillProcess(Android.OS.Process.MyPid()); }

        }

        protected override void OnResume()
        {
            try { base.OnResume(); }
            catch { }
        }

        /// <summary>
        /// Maps product numbers to SKUs: 1 premium, 2 ad removal, 3 a hundred users. It returns
        /// false for an unknown number, for a product already owned, or when the purchase call
        /// throws, and true once the purchase has been started.
        /// </summary>
        public static bool _ByeProduct(int NumProduct)
        {
            try
            {
                string productId = "";
                switch (NumProduct)
                {
                    case 1:
                        if (App.PremiumAcc) { return false; } productId = App.SKU_PremiumAC; break;
                    case 2:
                        if (App.DisableAd) { return false; } productId = App.SKU_Disable_Ad; break;
                    case 3:
                        if (App.Users100) { return false; } productId = App.SKU_100Users; break;
                    default: return false;
                }
                if (string.IsNullOrEmpty(productId)) { return false; }

                GooglePlayUtils.PurchaseProduct(productId);
                return true;
            }
            catch { return false; }
        }

        
        

        protected override void OnStart()
        {
            base.OnStart();

        }

        /// <summary>
        /// Every result goes to the billing plugin first, so purchase flows complete even when the
        /// games branches below do nothing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, global::Android.App.Result resultCode, global::Android.Content.Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                global::Plugin.InAppBilling.InAppBillingImplementation.HandleActivityResult(requestCode, resultCode, data);

                if (requestCode == REQUEST_CODE_RESOLVE_ERR && resultCode == Result.Ok)
                {
                    // If we have a successful result, try to sign in again.
                    // Google Play services was able to resolve an error.
                    mGoogleApiClient.Connect();

                    return;
                }
                else if (requestCode != REQUEST_LEADERBOARD)
                {

                    // This fixed code makes the client disconnect, show the not-connected label,
                    // refresh the statistics page and connect again. Any other code from 10000 to
                    // 10008 only shows an error alert, and only when a start page exists.
                    if ((int)resultCode == 10001)
                    {
                        mGoogleApiClient.Disconnect();
                        App.GoogleAccauntName.Text = Lang.GoogleAccNotConnected;
                        App.statisticPageOnline.UpdateServiceState();
                        mGoogleApiClient.Connect();

                    }
                    else if ((int)resultCode >= 10000 && (int)resultCode <= 10008)
                    {
                        if(App.StartPage != null)
                        { App.StartPage.DisplayAlert(Lang.Error, Lang.ErrorConnectToGoogleService, "Ок"); }
                    }


                }

            }
            catch { }

        }





        /// <summary>
        /// Checks whether the result wraps a turn-based update-match result and returns if it does.
        /// Otherwise it attempts the initiate-match cast and discards the outcome. Each cast has
        /// its own catch, so a failed first cast still reaches the second.
        /// </summary>
        public void OnResult(Java.Lang.Object result)
        {
            try
            {
                if (Java.Lang.Object.GetObject<ITurnBasedMultiplayerUpdateMatchResult>(result.Handle, JniHandleOwnership.DoNotTransfer) != null) { return; }
            }
            catch { }

            try
            { Java.Lang.Object.GetObject<ITurnBasedMultiplayerInitiateMatchResult>(result.Handle, JniHandleOwnership.DoNotTransfer); }
            catch { }

        }

        /// <summary>
        /// Shows a one-button action sheet whose button depends on the modal stack. The sheet
        /// returns Cancel when cancelled and null when dismissed; both end the method.
        /// </summary>
        public async Task Trigger()
        {
            try
            {
                if (App.StartPage != null && App.StartPage.Navigation != null)
                {
                    string[] buttons = new string[1];

                    // With no modal page open, the menu offers settings. Otherwise it offers to
                    // go back one page.
                    if (App.StartPage.Navigation.ModalStack.Count == 0)
                    {
                        buttons[0] = Lang.Settings;
                        var action = await App.StartPage.DisplayActionSheet(Lang.Menu, Lang.Cancel, null, buttons);
                        if (action == Lang.Cancel || action == null) { return; }

                        // The settings page is pushed only when App.settingsPageForTab is set;
                        // otherwise choosing Settings does nothing.
                        if (App.settingsPageForTab != null)
                        {
                            await App.StartPage.Navigation.PushModalAsync(new SettingsPageTab());
                            return;
                        }
                    }
                    else
                    {
                        buttons[0] = Lang.Back;
                        var action = await App.StartPage.DisplayActionSheet(Lang.Menu, Lang.Cancel, null, buttons);
                        if (action == Lang.Cancel || action == null) { return; }

                        await App.StartPage.Navigation.PopModalAsync();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Trigger is started without awaiting, so the key event reaches the base class at once
        /// while the menu is still open.
        /// </summary>
        public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            try
            {
                if (keyCode == Keycode.Menu)
                {
                    if (App.StartPage != null)
                    {
                        Trigger();
                    }
                }
            }
            catch { }

            return base.OnKeyUp(keyCode, e);
        }


        /// <summary>
        /// Runs when Connect succeeds. It shows a toast, refreshes the account label, checks
        /// leaderboard ranks and then submits any parked scores. Each step has its own try, so a
        /// failure in one does not stop the ones after it.
        /// </summary>
        public void OnConnected(Bundle p0)
        {
            try
            {
                Toast.MakeText(this, Lang.ConnectToGoogleService, ToastLength.Long).Show();

                if (mGoogleApiClient == null)
                    return;

                try
                {
                    try
                    { App.NameOfGoogleSevice = GamesClass.GetCurrentAccountName(mGoogleApiClient); }
                    catch
                    { }

                    // An empty name leaves the label reading the connecting text instead of the
                    // account.
                    if (string.IsNullOrEmpty(App.NameOfGoogleSevice))
                    {
                        App.GoogleAccauntName.Text = Lang.ConnectToGoogleService;
                    }
                    else
                    {
                        App.GoogleAccauntName.Text = Lang.GoogleAcc + App.NameOfGoogleSevice;
                    }

                    App.statisticPageOnline.UpdateServiceState();
                }
                catch { }


                try
                {
                    CheckTopsReaction(0);
                    CheckTopsReactionPro(0);
                }
                catch { }

                // The parked values are not reset after submitting, so a later reconnect sends
                // them again.
                if (ScoreToBTry != 0)
                {  SubmitScoreBTry(ScoreToBTry); }

                if (ScoreToL != 0)
                {  SubmitScore(ScoreToL); }

                // A parked ScorePro is sent only for premium accounts: to the sound leaderboard in
                // sound mode, otherwise to the pro leaderboard in pro mode, and not at all in
                // neither.
                if(ScoreP > 0)
                {
                    if(App.PremiumAcc)
                    {
                        if(App.AppProfile.IsSoundMode)
                        {
                            SubmitScoreSound(ScoreP);
                        }
                        else if(App.AppProfile.UserModePro)
                        {
                            SubmitScorePro(ScoreP);
                        }            
                    }
                }

            }
            catch { }

        }

        public void OnConnectionSuspended(int p0)
        {

        }

        /// <summary>
        /// Failures without a resolution are dropped silently by ResolveConnectionResult.
        /// </summary>
        public void OnConnectionFailed(ConnectionResult p0)
        {
            ResolveConnectionResult(p0);
        }



        /// <summary>
        /// Starts Play services' resolution UI. Its result returns through OnActivityResult with
        /// REQUEST_CODE_RESOLVE_ERR, where an Ok result reconnects. A result without a resolution
        /// is left unhandled.
        /// </summary>
        private void ResolveConnectionResult(ConnectionResult result)
        {
            if (result.HasResolution)
            {
                try
                { result.StartResolutionForResult(this, REQUEST_CODE_RESOLVE_ERR); }
                catch (Android.Content.IntentSender.SendIntentException)
                {
                    // The intent was canceled before it was sent. Return to the default
                    // state and attempt to connect to get an updated ConnectionResult.

                    mGoogleApiClient.Connect();
                }
            }
        }

        public void OnTurnBasedMatchReceived(ITurnBasedMatch match)
        {

        }
        public void OnTurnBasedMatchRemoved(string matchId)
        {

        }


        /// <summary>
        /// Returns 2 when the product is already owned, 0 when App.native is null or something
        /// throws, 3 when offline, 4 when _ByeProduct declines, and 1 when the purchase was
        /// started.
        /// </summary>
        public int ByeProduct(int ProductNum)
        {
            int ret = 0;

            try
            {
                if (App.DisableAd && ProductNum == 2)
                { return 2; }
                else if (App.PremiumAcc && ProductNum == 1)
                { return 2; }
                else if (App.Users100 && ProductNum == 3)
                { return 2; }
                else if (App.native == null)
                { return ret; }
                else if (!App.native.isOnline())
                { return 3; }

                if (!_ByeProduct(ProductNum))
                { return 4; }
                ret = 1;
            }
            catch { }

            return ret;

        }

        

        /// <summary>
        /// Milliseconds since boot, not counting deep sleep, so the value does not jump when the
        /// wall clock is changed. Returns 0 on failure.
        /// </summary>
        public long GetSTime()
        {
            try
            {
                return SystemClock.UptimeMillis();
            }
            catch
            { return 0; }
        }

        /// <summary>
        /// Stores the account name on App, but returns it only when the account label exists to
        /// show it; with no label, or with an empty name, the result is an empty string.
        /// </summary>
        public string GetNameOfAccount()
        {
            try
            {
                if (mGoogleApiClient == null) { return ""; }
                App.NameOfGoogleSevice = GamesClass.GetCurrentAccountName(mGoogleApiClient);

                if (!string.IsNullOrEmpty(App.NameOfGoogleSevice))
                {
                    if (App.GoogleAccauntName != null)
                    {
                        App.GoogleAccauntName.Text = Lang.GoogleAcc + App.NameOfGoogleSevice;
                        return App.NameOfGoogleSevice;
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same clock as GetSTime.
        /// </summary>
        public long GetUpTime()
        {
            try
            {
                return SystemClock.UptimeMillis();
            }
            catch
            { return 0; }
        }

        /// <summary>
        /// Connect only starts the connection; the outcome arrives later in OnConnected or
        /// OnConnectionFailed. It does nothing when the profile disables game services or the
        /// client is already connected.
        /// </summary>
        public void ConnectGames()
        {
            try
            {
                if (App.AppProfile.DisableGoogleGameService) { return; }
                if (mGoogleApiClient == null) { return; }
                if (mGoogleApiClient.IsConnected) { return; }
                mGoogleApiClient.Connect();
                if (mGoogleApiClient.IsConnected == false) { return; }
            }
            catch { }

        }

        /// <summary>
        /// When a connection is in progress, this waits for it to finish instead of cancelling it.
        /// The calling thread blocks until then.
        /// </summary>
        public void StopConnecting()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnecting)
                    { mGoogleApiClient.BlockingConnect(); }
                }
            }
            catch { }

        }

        /// <summary>
        /// Waits for any pending connection first, so the disconnect that follows applies to a
        /// settled client.
        /// </summary>
        public void SignOut()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnecting)
                    { mGoogleApiClient.BlockingConnect(); }

                    if (mGoogleApiClient.IsConnected)
                    { mGoogleApiClient.Disconnect(); }
                }
            }
            catch { }

        }

        /// <summary>
        /// Opens the games settings screen with request code 1; the cast assumes Forms.Context is
        /// this activity.
        /// </summary>
        public void ShowSettingsGame()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        Intent intentShowLeaderboards = Android.Gms.Games.GamesClass.GetSettingsIntent(mGoogleApiClient);

                        if (intentShowLeaderboards != null)
                        {
                            intentShowLeaderboards.SetFlags(ActivityFlags.ReorderToFront);

                            MainActivity act = (MainActivity)global::Xamarin.Forms.Forms.Context;
                            act.StartActivityForResult(intentShowLeaderboards, 1);
                        }
                    }

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Opens the main leaderboard. The Show methods that follow differ only in the leaderboard
        /// id and, for pro, a premium check.
        /// </summary>
        public void ShowLeaderBoard()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {

                        Intent intentShowLeaderboards = Android.Gms.Games.GamesClass.Leaderboards.GetLeaderboardIntent(mGoogleApiClient, App.LeaderBoardID);

                        if (intentShowLeaderboards != null)
                        {
                            intentShowLeaderboards.SetFlags(ActivityFlags.ReorderToFront);

                            MainActivity act = (MainActivity)global::Xamarin.Forms.Forms.Context;
                            act.StartActivityForResult(intentShowLeaderboards, 1);
                        }
                    }

                }
            }
            catch
            { }
        }

        public void ShowLeaderBoardBTry()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {

                        Intent intentShowLeaderboards = Android.Gms.Games.GamesClass.Leaderboards.GetLeaderboardIntent(mGoogleApiClient, App.LeaderBoardID_BTry);

                        if (intentShowLeaderboards != null)
                        {
                            intentShowLeaderboards.SetFlags(ActivityFlags.ReorderToFront);

                            MainActivity act = (MainActivity)global::Xamarin.Forms.Forms.Context;
                            act.StartActivityForResult(intentShowLeaderboards, 1);
                        }
                    }

                }
            }
            catch { }
        }


        /// <summary>
        /// async void, so callers cannot await it. It waits two seconds and then asks the server
        /// for the player's current rank on the main leaderboard. Rank thresholds stack: rank 25
        /// unlocks the top-30, top-300 and top-3000 awards, rank 250 the last two, and rank 4000
        /// none. A rank of zero or less returns without unlocking anything.
        /// </summary>
        public async void CheckTopsReaction(long NewScore)
        {
            try
            {
                if (App.AppProfile == null) { return; }
                if (App.AppProfile.DisableGoogleGameService) { return; }

                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        await Task.Delay(2000);
                        ILeaderboardsLoadPlayerScoreResult res = null;

                        // сравниваем
                        res = await Android.Gms.Games.GamesClass.Leaderboards.LoadCurrentPlayerLeaderboardScoreAsync
                            (mGoogleApiClient, App.LeaderBoardID, 2, 0);

                        if (res != null)
                        {
                            if (res.Score != null)
                            {
                                if (res.Score.Rank <= 0) { return; }

                                // Игрок на месте после увеличения рекорда
                                if (res.Score.Rank <= 30) { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardTop30); }
                                if (res.Score.Rank <= 300) { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardTop300); }
                                if (res.Score.Rank <= 3000) { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardTop3000); }
                            }

                        }
                    }

                }
            }
            catch { }


        }

        /// <summary>
        /// Same flow as CheckTopsReaction, for the pro leaderboard and with only the top-30 and
        /// top-300 pro awards.
        /// </summary>
        public async void CheckTopsReactionPro(long NewScore)
        {
            try
            {
                if (App.AppProfile == null) { return; }
                if (App.AppProfile.DisableGoogleGameService) { return; }

                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        await Task.Delay(2000);
                        ILeaderboardsLoadPlayerScoreResult res = null;

                        // сравниваем
                        res = await Android.Gms.Games.GamesClass.Leaderboards.LoadCurrentPlayerLeaderboardScoreAsync
                            (mGoogleApiClient, App.LeaderBoardPROID, 2, 0);

                        if (res != null)
                        {
                            
                            if (res.Score != null)
                            {
                                if (res.Score.Rank <= 0) { return; }

                                // Игрок на месте после увеличения рекорда
                                if (res.Score.Rank <= 30) { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardTop30Pro); }
                                if (res.Score.Rank <= 300) { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardTop300Pro); }
                            }

                        }
                    }

                }
            }
            catch { }


        }


        /// <summary>
        /// Opens the pro leaderboard only for premium accounts; for others it does nothing.
        /// </summary>
        public void ShowLeaderBoardPro()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        if (App.PremiumAcc)
                        {
                            Intent intentShowLeaderboards = Android.Gms.Games.GamesClass.Leaderboards.GetLeaderboardIntent(mGoogleApiClient, App.LeaderBoardPROID);

                            if (intentShowLeaderboards != null)
                            {
                                intentShowLeaderboards.SetFlags(ActivityFlags.ReorderToFront);

                                MainActivity act = (MainActivity)global::Xamarin.Forms.Forms.Context;
                                act.StartActivityForResult(intentShowLeaderboards, 1);
                            }
                        }

                    }
                }
            }
            catch
            { }

        }
        

     
        /// <summary>
        /// Parks the scores for OnConnected unless the profile disables game services. It does not
        /// connect by itself; ScoreM becomes the BTry value and ScoreB the main value.
        /// </summary>
        public void ConnectGames(long ScoreM, long ScoreB, long ScorePro)
        {
            try
            {
                if (App.AppProfile.DisableGoogleGameService == false)
                { CheckedValues(ScoreM, ScoreB, ScorePro); }
            }
            catch { }
        }

        /// <summary>
        /// Accepts scores from 1 to 999999. Lower scores unlock more awards: 180 unlocks Try1 and
        /// Try2, and 140 unlocks all three.
        /// </summary>
        public void SubmitScoreBTry(long Score)
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        if (Score > 0 && Score < 1000000) {

                            Android.Gms.Games.GamesClass.Leaderboards.SubmitScore(mGoogleApiClient, App.LeaderBoardID_BTry, Score);

                            if (Score < 230) { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardTry1); }
                            if (Score < 200) { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardTry2); }
                            if (Score < 150) { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardTry3); }

                        }
                    }
                }
            }
            catch { }
        }

        
       

        

        public void UnLockActiveUser()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardActive1);
                    }
                }
            }
            catch { }

        }

        public void UnLockActiveUserPro()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardActivePro);
                    }
                }
            }
            catch { }

        }

        public void LoadAwards()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {

                        Intent intentShowLeaderboards = Android.Gms.Games.GamesClass.Achievements.GetAchievementsIntent(mGoogleApiClient);

                        if (intentShowLeaderboards != null)
                        {
                            intentShowLeaderboards.SetFlags(ActivityFlags.ReorderToFront);

                            MainActivity act = (MainActivity)global::Xamarin.Forms.Forms.Context;
                            act.StartActivityForResult(intentShowLeaderboards, 1);
                        }
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Lower is better here. Within 1 to 999999 each threshold unlocks its award, so 1600
        /// unlocks React1 through React4 but not React5. The rank check then runs in the
        /// background.
        /// </summary>
        public void SubmitScore(long Score)
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {                       
                        if (Score > 0 && Score < 1000000)
                        {

                            Android.Gms.Games.GamesClass.Leaderboards.SubmitScore(mGoogleApiClient, App.LeaderBoardID, Score);

                            if (Score < 2300)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardReact1); }

                            if (Score < 2150)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardReact2); }

                            if (Score < 2000)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardReact3); }

                            if (Score < 1750)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardReact4); }

                            if (Score < 1500)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardReact5); }

                            CheckTopsReaction(Score);
                        }

                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Requires premium and sound mode. The lower bound is 10 here, so a score of 5 is not
        /// submitted.
        /// </summary>
        public void SubmitScoreSound(long Score)
        {
            try
            {
                if (App.PremiumAcc == false)
                { return; }

                if (App.AppProfile.IsSoundMode == false)
                { return; }

                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        if (Score > 10 && Score < 1000000)
                        {

                            Android.Gms.Games.GamesClass.Leaderboards.SubmitScore(mGoogleApiClient, App.LeaderBoardSoundID, Score);                         
                        }

                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// The achievement check sits outside the range test, so any score below 300, including
        /// zero or negative, unlocks the award while the client is connected.
        /// </summary>
        public void SubmitScoreSoundAttempt(long Score)
        {
            try
            {
                if (App.PremiumAcc == false)
                { return; }

                if (App.AppProfile.IsSoundMode == false)
                { return; }

                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        if (Score > 0 && Score < 1000000)
                        {

                            Android.Gms.Games.GamesClass.Leaderboards.SubmitScore(mGoogleApiClient, App.LeaderBoardSoundAttemptID, Score);
                        }

                        if (Score < 300)
                        {
                            if(App.AppProfile.IsSoundMode)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardSoundGoodAttempt); }
                        }

                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Same thresholds as SubmitScore, applied to the pro leaderboard and pro awards; it
        /// requires premium and pro mode.
        /// </summary>
        public void SubmitScorePro(long Score)
        {
            try
            {
                if (App.PremiumAcc == false)
                { return; }

                if (App.AppProfile.UserModePro == false)
                { return; }

                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        if (Score > 0 && Score < 1000000)
                        {

                            Android.Gms.Games.GamesClass.Leaderboards.SubmitScore(mGoogleApiClient, App.LeaderBoardPROID, Score);

                            if (Score < 2300)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardProReact1); }

                            if (Score < 2150)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardProReact2); }

                            if (Score < 2000)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardProReact3); }

                            if (Score < 1750)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardProReact4); }

                            if (Score < 1500)
                            { Android.Gms.Games.GamesClass.Achievements.Unlock(mGoogleApiClient, App.OnlineAwardProReact5); }

                            CheckTopsReactionPro(Score);
                        }

                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Returns 2 when connected and 0 otherwise or on failure.
        /// </summary>
        public int ServiceIsConnected()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnected)
                    {
                        return 2;
                    }
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        public bool ServiceIsConnecting()
        {
            try
            {
                if (mGoogleApiClient != null)
                {
                    if (mGoogleApiClient.IsConnecting)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Awaitable wrapper over the static LoadPurchasedItems for callers that use
        /// NativeInterface.
        /// </summary>
        public async Task LoadInAppPurchases()
        {
            await LoadPurchasedItems();
        }

        /// <summary>
        /// Same cleanup as OnDestroy, but the process is always killed afterwards, even when
        /// cleanup throws.
        /// </summary>
        public void CloseApp()
        {
            try
            {
                try
                {
                    if (ad != null) { ad.Destroy(); }
                    if (mGoogleApiClient != null)
                    {
                        if (mGoogleApiClient.IsConnected || mGoogleApiClient.IsConnecting)
                        { mGoogleApiClient.Disconnect(); }
                        mGoogleApiClient.Dispose();
                    }
                }
                catch { }
                Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            }
            catch { }

        }


        /// <summary>
        /// Online means there is an active network and it reports connected. A missing service or
        /// any exception gives false.
        /// </summary>
        public bool isOnline()
        {
            try
            {
                var connectivityManager = (Android.Net.ConnectivityManager)Forms.Context.GetSystemService(Context.ConnectivityService);
                var activeConnection = connectivityManager.ActiveNetworkInfo;
                if ((activeConnection != null) && activeConnection.IsConnected)
                {
                    return true;
                }
                else
                { return false; }
            }
            catch { return false; }
        }

        /// <summary>
        /// Created in OnCreate. The ringtone uses the alarm stream, so its volume follows the alarm
        /// volume.
        /// </summary>
        static MediaPlayer _player = null;
        static Ringtone _playerRington = null;

        public void PlaySound()
        {
            try
            {
                _playerRington.Play(); 

            }
            catch
            { }
        }


        public void ShowLeaderBoardSoundAttempt()
        {
            ShowLeaderBoard(App.LeaderBoardSoundAttemptID);
        }

        public void ShowLeaderBoardSound()
        {
            ShowLeaderBoard(App.LeaderBoardSoundID);
        }


        /// <summary>
        /// Shared helper for the sound leaderboards. An empty or null id, a null client or a
        /// disconnected client opens nothing.
        /// </summary>
        private void ShowLeaderBoard(string id)
        {
            try
            {
                if (mGoogleApiClient != null && string.IsNullOrEmpty(id) == false)
                {
                    if (mGoogleApiClient.IsConnected)
                    {

                        Intent intentShowLeaderboards = Android.Gms.Games.GamesClass.Leaderboards.GetLeaderboardIntent(mGoogleApiClient, id);

                        if (intentShowLeaderboards != null)
                        {
                            intentShowLeaderboards.SetFlags(ActivityFlags.ReorderToFront);

                            MainActivity act = (MainActivity)global::Xamarin.Forms.Forms.Context;
                            act.StartActivityForResult(intentShowLeaderboards, 1);
                        }
                    }

                }
            }
            catch
            { }
        }

    }

}

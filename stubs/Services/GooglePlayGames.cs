// Stand-in for Google Play services (Common, Games): sign-in is this machine's user, scores and
// achievements are kept for the run, and the Play Games screens are screens on the device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games.LeaderBoard;
using Android.OS;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        /// <summary>
        /// Always false in this stub, so no failure can be resolved, unlike Play services, where a
        /// resolvable failure carries a resolution.
        /// </summary>
        public bool HasResolution { get { return false; } }

        /// <summary>
        /// Throws at once in this stub, instead of starting the resolution screen as Play services
        /// does.
        /// </summary>
        public void StartResolutionForResult(Activity activity, int requestCode) { throw new IntentSender.SendIntentException(); }
    }
}

namespace Android.Gms.Common.Apis
{
    public interface IResultCallback
    {
        void OnResult(Java.Lang.Object result);
    }

    public class Api : Java.Lang.Object
    {
    }

    public class Scope : Java.Lang.Object
    {
    }

    public class GoogleApiClient : Java.Lang.Object
    {
        readonly IConnectionCallbacks callbacks;
        readonly IOnConnectionFailedListener failed;

        GoogleApiClient(IConnectionCallbacks callbacks, IOnConnectionFailedListener failed)
        {
            this.callbacks = callbacks;
            this.failed = failed;
        }

        public bool IsConnected { get; private set; }
        public bool IsConnecting { get; private set; }

        /// <summary>Signs in on the device's main loop: OnConnected online, else a failure with no resolution.</summary>
        public void Connect()
        {
            if (IsConnected || IsConnecting)
                return;
            IsConnecting = true;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => BlockingConnect());
        }

        public ConnectionResult BlockingConnect()
        {
            // In Play services BlockingConnect connects by itself and waits; this stub only
            // finishes a pending Connect and returns a result holding no outcome.
            if (!IsConnecting)
                return new ConnectionResult();
            IsConnecting = false;
            if (StandIn.Phone.Online)
            {
                IsConnected = true;
                callbacks.OnConnected(null);
            }
            else
                failed.OnConnectionFailed(new ConnectionResult());
            return new ConnectionResult();
        }

        public void Disconnect()
        {
            IsConnected = false;
            IsConnecting = false;
        }

        public interface IConnectionCallbacks
        {
            void OnConnected(Bundle connectionHint);
            void OnConnectionSuspended(int cause);
        }

        public interface IOnConnectionFailedListener
        {
            void OnConnectionFailed(ConnectionResult result);
        }

        public class Builder
        {
            readonly IConnectionCallbacks callbacks;
            readonly IOnConnectionFailedListener failed;

            public Builder(Context context, IConnectionCallbacks callbacks, IOnConnectionFailedListener failed)
            {
                this.callbacks = callbacks;
                this.failed = failed;
            }

            /// <summary>
            /// The API and scope are ignored in this stub, so the built client behaves the same
            /// whatever is added.
            /// </summary>
            public Builder AddApi(Api api) { return this; }

            public Builder AddScope(Scope scope) { return this; }

            public GoogleApiClient Build() { return new GoogleApiClient(callbacks, failed); }
        }
    }
}

namespace Android.Gms.Games
{
    public static class GamesClass
    {
        public static readonly Api API = new Api();
        public static readonly Scope ScopeGames = new Scope();
        public static readonly Leaderboards Leaderboards = new Leaderboards();
        public static readonly Achievements Achievements = new Achievements();

        public static string GetCurrentAccountName(GoogleApiClient client)
        {
            if (!client.IsConnected)
                throw new InvalidOperationException("GoogleApiClient is not connected yet.");
            return Environment.UserName;
        }

        /// <summary>The settings screen: signing out answers 10001, as Play Games does.</summary>
        public static Intent GetSettingsIntent(GoogleApiClient client)
        {
            return new Intent("Play Games settings", new[] { "Signed in as " + GetCurrentAccountName(client) }, ("Sign out", 10001));
        }
    }

    public class Leaderboards
    {
        /// <summary>The player's best (lowest) score on each leaderboard, kept for the run.</summary>
        public static Dictionary<string, long> Best = new Dictionary<string, long>();

        public void SubmitScore(GoogleApiClient client, string leaderboardId, long score)
        {
            // Play services throws when the client is not connected; this stub drops the score
            // silently, and Unlock does the same.
            if (!client.IsConnected)
                return;
            // Lower always counts as better here, whereas a Play Games leaderboard keeps the
            // higher or the lower score as it was set up.
            if (!Best.TryGetValue(leaderboardId, out long best) || score < best)
                Best[leaderboardId] = score;
            StandIn.Phone.Note("score " + score + " submitted to " + leaderboardId);
        }

        public Intent GetLeaderboardIntent(GoogleApiClient client, string leaderboardId)
        {
            string line = Best.TryGetValue(leaderboardId, out long best) ? "1. " + GamesClass.GetCurrentAccountName(client) + ": " + best : "No scores yet";
            return new Intent("Leaderboard " + leaderboardId, new[] { line });
        }

        /// <summary>The player's rank among the scores submitted: the only player, so 1; no score if none.</summary>
        public Task<ILeaderboardsLoadPlayerScoreResult> LoadCurrentPlayerLeaderboardScoreAsync(GoogleApiClient client, string leaderboardId, int span, int leaderboardCollection)
        {
            LeaderboardScore score = client.IsConnected && Best.TryGetValue(leaderboardId, out long best) ? new LeaderboardScore { Rank = 1, RawScore = best } : null;
            return Task.FromResult<ILeaderboardsLoadPlayerScoreResult>(new LoadPlayerScoreResult { Score = score });
        }

        class LoadPlayerScoreResult : ILeaderboardsLoadPlayerScoreResult
        {
            public ILeaderboardScore Score { get; set; }
        }

        class LeaderboardScore : ILeaderboardScore
        {
            public long Rank { get; set; }
            public long RawScore { get; set; }
        }
    }

    public class Achievements
    {
        /// <summary>The achievements unlocked, kept for the run.</summary>
        public static HashSet<string> Unlocked = new HashSet<string>();

        public void Unlock(GoogleApiClient client, string id)
        {
            if (client.IsConnected && Unlocked.Add(id))
                StandIn.Phone.Note("achievement unlocked: " + id);
        }

        public Intent GetAchievementsIntent(GoogleApiClient client)
        {
            return new Intent("Achievements", Unlocked.Count == 0 ? new[] { "None unlocked" } : Unlocked.OrderBy(id => id).ToArray());
        }
    }
}

namespace Android.Gms.Games.LeaderBoard
{
    public interface ILeaderboardScore
    {
        long Rank { get; }
        long RawScore { get; }
    }

    public interface ILeaderboardsLoadPlayerScoreResult
    {
        ILeaderboardScore Score { get; }
    }
}

namespace Android.Gms.Games.MultiPlayer.TurnBased
{
    public interface ITurnBasedMatch
    {
    }

    public interface ITurnBasedMultiplayerUpdateMatchResult
    {
    }

    public interface ITurnBasedMultiplayerInitiateMatchResult
    {
    }
}

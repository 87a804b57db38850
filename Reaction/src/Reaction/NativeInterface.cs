/*
 * Declares the operations that shared Xamarin.Forms code calls on the native platform layer:
 * in-app purchases, game-service connection and sign-out, leaderboards and score submission,
 * awards, connectivity, sound and app details. It also defines UserSt, a plain record of one
 * user's statistics.
 */
using System.Threading.Tasks;

using Xamarin.Forms;


namespace Reaction
{
    /// <summary>
    /// Several members are overloads, for example ConnectGames with three scores, with none, or
    /// with a bool, so an implementation must supply every one of them.
    /// </summary>
    public interface NativeInterface
    {
        int ByeProduct(int ProductNum);
        Task LoadInAppPurchases();
        void ConnectGames(long ScoreM, long ScoreB, long ScorePro);
        void ConnectGames();
        void ConnectGames(bool ServiceGoogle);
        void StopConnecting();
        void SignOut();
        bool ServiceIsConnecting();
        int ServiceIsConnected();
        void CloseApp();
        void ShowLeaderBoard();
        void SubmitScore(long Score);
        void SubmitScoreBTry(long Score);
        string GetNameOfAccount();
        string GetNameOfAccount(bool GoogleSrv);
        bool isOnline();
        void PlaySound();
        void ShowSettingsGame();
        void LoadAwards();
        void ShowLeaderBoardBTry();
        void ShowLeaderBoardPro();
        void ShowLeaderBoardSoundAttempt();
        void ShowLeaderBoardSound();
        void SubmitScorePro(long Score);
        void SubmitScoreSound(long Score);
        void SubmitScoreSoundAttempt(long Score);
        void UnLockActiveUserPro();
        void UnLockActiveUser();
        void RestoreInnApp();
        int CheckProduct(int id);
        long GetUpTime();
        void OpenGooglePlusSettings();
        void ShowPlayer();
        int GetAppVersion();
        string GetPackageName();
    }

    /// <summary>
    /// TopsPage reads these from App.AppProfile.listsUser. A BestResul or BestTry that formats as
    /// 100000 is shown as blank, and so is an AvarageRes that formats as zero.
    /// </summary>
    public struct UserSt
    {
        public string NameUser;
        public double BestResul;
        public double BestTry;
        public double AvarageRes;
        public long Count;
    }
}

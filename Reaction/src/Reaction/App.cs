/*
 * Runs a reaction-time game on Xamarin.Forms, with most shared controls and game state held in
 * static fields of the application class. The constructor loads the saved profile, builds the
 * pages through MakePages and then shows either a language picker (first start) or the main page.
 * A long press on the box calls LongPressing, which arms the box; StartRound then waits a random
 * delay before switching the box to the event colour (or playing a sound) and recording
 * startedTime. Releasing calls LongPressed, which either scores the attempt through FixRCl or
 * cancels the round; after the last attempt FixResRound averages the round, updates the user's
 * statistics and best-round table, and saves the profile. Purchase state flows through PremiumAcc
 * and SetInAppParams, which hide the ad and raise the user limit, and most methods swallow
 * exceptions, so a failure part-way leaves partially updated state rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using EnglishTranslatorReader.MessagesListener;

using Xamarin.Forms;

namespace Reaction
{
	/// <summary>
	/// Acts both as the Xamarin.Forms Application and as a global holder; the static labels, box
	/// and pages are null until MakePages runs, so handlers and game methods depend on it having
	/// run first.
	/// </summary>
	public class App : Application
	{
		
		/// <summary>
		/// Language codes passed to Lang.InitLang and stored in AppProfile.CurLang.
		/// </summary>
		public const string Lang_Ru = "ru";
		public const string Lang_Eng = "eng";
		static public EnglishTranslatorReader.MessagesListener.MessageProcessor MsgProcessor;
		public const string AdmobBannerID = "YOUR_ADMOB_BANNER_ID";
		// The version name, as android:versionName in the Android head's manifest.
		public static string appVersion = "1.5";

		/// <summary>
		/// Prefix for embedded resource IDs; each Image_ string is this prefix plus "." plus a file
		/// name and is passed to ImageSource.FromResource, so the prefix has to match where the
		/// images are embedded.
		/// </summary>
		public static string AppName = "Reaction.Images";
		public static string Image_AddUser = AppName + ".add-user.png";
		public static string Image_ResetRound = AppName + ".reset.png";
		public static string Image_ChangeUser = AppName + ".change-user.png";
		public static string Image_Settings = AppName + ".settings.png";
		public static string Image_Statistic = AppName + ".statistics.png";
		public static string Image_RemoveUser = AppName + ".remove-user.png";
		public static string Image_OnlineStat = AppName + ".online-stat.png";
		public static string Image_ManageUsers = AppName + ".edit-user.png";
		public static string Image_Help = AppName + ".help.png";
		public static string Image_Dollar = AppName + ".dollar.png";
		public static string Image_Premium = AppName + ".premium.png";
		public static string Image_Users = AppName + ".group.png";
		public static string Image_AwardsToOnline = AppName + ".awards.jpg";
		public static string Image_AwardT1 = AppName + ".awards2.png";
		public static string Image_AwardT2 = AppName + ".award2.jpg";
		public static string Image_Stats1 = AppName + ".stats2.png";
		public static string Image_User = AppName + ".user.png";
		public static string Image_Premium1 = AppName + ".premium1.jpg";
		public static string Image_Premium2 = AppName + ".premium2.jpg";
		public static string Image_Premium3 = AppName + ".premium3.jpg";
		/// <summary>
		/// Shows the current user's name; FixRCl and FixResRound copy its Text into best-table
		/// entries, and StartRound fills in "Unnamed" when it is empty.
		/// </summary>
		static public Label NameUser;
		static public Frame Fr;


		static public TStartPage StartPage;
		public static Image ImageChangeUser = null;
		public static Image ImageManageUsers = null;
		public static Image ImageResetRound = null;
		public static Image ImageOnlineStat = null;
		public static Image ImageStatistics = null;
		public static Image ImageSettings = null;
		public static Label GoogleAccauntName = null;
		public static StackLayout stack = null;
		/// <summary>
		/// Initial colours only; MakePages reassigns all three, and AltView makes the idle colour
		/// green instead of gray.
		/// </summary>
		public static Color ColorForEvent = Color.Red;
		public static Color ColorForOff = Color.Gray;
		public static Color ColorForReady = Color.Yellow;
		/// <summary>
		/// Page instances created by MakePages and replaced each time it runs again, for example
		/// after a language change.
		/// </summary>
		public static SettingsPage settingsPageForTab;
		public static SettingsPageGeneral settingsPageGeneral;
		public static StatisticPageOnline statisticPageOnline;
		public static SettingsStatistics settingsStatistics;
		public static InfoPage infoPage;
		public static InfoPage infoPageForTab;
		public static ManageUsers manageUsers;
		public static ManageUsers manageUsersForTab;

		public static Label LabelInBox;
		public static Label StatisticLabel;

		/// <summary>
		/// MaxUsersCurrent starts at MaxUsersFree and SetInAppParams raises it to MaxUsersPremium;
		/// CheckCountUsers trims the user list down to whichever limit is current.
		/// </summary>
		public const int MaxUsersFree = 3;
		public const int MaxUsersPremium = 100;

		/// <summary>
		/// Attempts per round; RoundsInOneTry takes one of these, and FixResRound compares it with
		/// TrysInRoundProfi and TrysInRoundSound to decide which extra leaderboards get the round
		/// score.
		/// </summary>
		public const int TrysInRoundStandard = 5;
		public const int TrysInRoundSound = 10;
		public const int TrysInRoundProfi = 15;

		public static Profile AppProfile;
		public static FileProcessor fileProc;

		public static bool DisableAd = false;
		public static bool FromSettings = false;
		public static bool NeedInformRestoreInApp = true;
		/// <summary>
		/// Starts true, which suppresses the connect prompts in FixRCl and FixResRound; the iOS
		/// first-start prompt sets it false when the user accepts, and declining a later prompt
		/// sets it back to true.
		/// </summary>
		public static bool CancelGameService = true;
		/// <summary>
		/// Set from DependencyService in the constructor; many callers use it without a null check
		/// and rely on their surrounding try/catch instead.
		/// </summary>
		public static NativeInterface native = null;
		public static CControls.CustomAdView ad = null;

		public static string OnlineAwardTry1 = "CgkItpqv8oAPEAIQBg";
		public static string OnlineAwardTry2 = "CgkItpqv8oAPEAIQCA";
		public static string OnlineAwardTry3 = "CgkItpqv8oAPEAIQGQ";
		public static string OnlineAwardReact1 = "CgkItpqv8oAPEAIQCw";
		public static string OnlineAwardReact2 = "CgkItpqv8oAPEAIQBw";
		public static string OnlineAwardReact3 = "CgkItpqv8oAPEAIQGA";
		public static string OnlineAwardReact4 = "CgkItpqv8oAPEAIQCQ";
		public static string OnlineAwardReact5 = "CgkItpqv8oAPEAIQHA";
		public static string OnlineAwardProReact1 = "CgkItpqv8oAPEAIQCg";
		public static string OnlineAwardProReact2 = "CgkItpqv8oAPEAIQHw";
		public static string OnlineAwardProReact3 = "CgkItpqv8oAPEAIQIA";
		public static string OnlineAwardProReact4 = "CgkItpqv8oAPEAIQGg";
		public static string OnlineAwardProReact5 = "CgkItpqv8oAPEAIQGw";
		public static string OnlineAwardActive1 = "CgkItpqv8oAPEAIQHQ";
		public static string OnlineAwardActivePro = "CgkItpqv8oAPEAIQHg";
		public static string OnlineAwardTop30 = "CgkItpqv8oAPEAIQIw";
		public static string OnlineAwardTop30Pro = "CgkItpqv8oAPEAIQJA";
		public static string OnlineAwardTop300 = "CgkItpqv8oAPEAIQJQ";
		public static string OnlineAwardTop300Pro = "CgkItpqv8oAPEAIQJg";
		public static string OnlineAwardTop3000 = "CgkItpqv8oAPEAIQJw";
		public static string OnlineAwardSoundGoodAttempt = "CgkItpqv8oAPEAIQKg";

		public static string LeaderBoardID = "CgkItpqv8oAPEAIQEg";
		public static string LeaderBoardID_BTry = "CgkItpqv8oAPEAIQFQ";
		public static string LeaderBoardPROID = "CgkItpqv8oAPEAIQFw";
		public static string LeaderBoardSoundAttemptID = "CgkItpqv8oAPEAIQKQ";
		public static string LeaderBoardSoundID = "CgkItpqv8oAPEAIQKA";
		public static string LeaderBoard_IOS_ID = "com.lorleren.reactiontest.bestreaction";
		public static string LeaderBoard_IOS_ID_BTry = "com.lorleren.reactiontest.bestreactionTry";
		public static string LeaderBoard_IOS_ID_PRO = "com.lorleren.reactiontest.bestreactionPro";

		public static string IOS_OnlineAwardTry1 = "com.lorleren.reactiontest.try1";
		public static string IOS_OnlineAwardTry2 = "com.lorleren.reactiontest.try2";
		public static string IOS_OnlineAwardTry3 = "com.lorleren.reactiontest.try3";
		public static string IOS_OnlineAwardReact1 = "com.lorleren.reactiontest.react1";
		public static string IOS_OnlineAwardReact2 = "com.lorleren.reactiontest.react2";
		public static string IOS_OnlineAwardReact3 = "com.lorleren.reactiontest.react3";
		public static string IOS_OnlineAwardReact4 = "com.lorleren.reactiontest.react4";
		public static string IOS_OnlineAwardReact5 = "com.lorleren.reactiontest.react5";
		public static string IOS_OnlineAwardProReact1 = "com.lorleren.reactiontest.pro1";
		public static string IOS_OnlineAwardProReact2 = "com.lorleren.reactiontest.pro2";
		public static string IOS_OnlineAwardProReact3 = "com.lorleren.reactiontest.pro3";
		public static string IOS_OnlineAwardProReact4 = "com.lorleren.reactiontest.pro4";
		public static string IOS_OnlineAwardProReact5 = "com.lorleren.reactiontest.pro5";
		public static string IOS_OnlineAwardActive1 = "com.lorleren.reactiontest.active1";
		public static string IOS_OnlineAwardActivePro = "com.lorleren.reactiontest.activepro";
		public static string IOS_OnlineAwardInTop100Try = "com.lorleren.reactiontest.top100try";
		public static string IOS_OnlineAwardInTop100React = "com.lorleren.reactiontest.top100react";
		public static string IOS_OnlineAwardInTop100Pro = "com.lorleren.reactiontest.top100pro";
		public static string IOS_OnlineAwardInTop50Try = "com.lorleren.reactiontest.top50try";
		public static string IOS_OnlineAwardInTop50React = "com.lorleren.reactiontest.top50react";
		public static string IOS_OnlineAwardInTop50Pro = "com.lorleren.reactiontest.top50pro";
		public static string IOS_OnlineAwardInTop10Try = "com.lorleren.reactiontest.top10try";
		public static string IOS_OnlineAwardInTop10React = "com.lorleren.reactiontest.top10react";
		public static string IOS_OnlineAwardInTop10Pro = "com.lorleren.reactiontest.top10pro";

		public static string GameID = "YOUR_GAME_ID";

		public static int AdBannerClickedCount = 0;

		public static string SKU_Disable_Ad = "ad_disable";
		public static string SKU_PremiumAC = "premium_acc";
		public static string SKU_100Users = "ext_users";

		public static string NameOfGoogleSevice = "";

		/// <summary>
		/// On iOS the answer comes from the native product check rather than from _PremiumAcc; on
		/// other platforms it is just the backing field.
		/// </summary>
		public static bool PremiumAcc
		{
			// On iOS only a real change queues SetInAppParams on the main thread; elsewhere the
			// value is stored without being applied, so ad and user-limit changes wait for an
			// explicit SetInAppParams call.
			set{ 
				if (Device.OS == TargetPlatform.iOS) {
						if (_PremiumAcc != value) {
							_PremiumAcc = value;
							Device.BeginInvokeOnMainThread (() => {
							try {
								SetInAppParams (); 
							} catch {
							}
						});
					}
				} else
					_PremiumAcc = value;
			}
			get{
				if (Device.OS == TargetPlatform.iOS) {
					try {
						// A return of 555 from CheckProduct(1) counts as premium; the first time
						// that is seen, _PremiumAcc is set and SetInAppParams is queued once, and
						// later reads return true without queuing again.
						if (native != null && native.CheckProduct (1) == 555) {
							if (_PremiumAcc == false) {
								_PremiumAcc = true;

								Device.BeginInvokeOnMainThread (() => {
									try {
										SetInAppParams (); 
									} catch {
									}
								});
							}
							return true;
						}
					} catch {
					}
					// Reached when native is null, the check returns anything else, or it throws,
					// so on iOS a true stored through the setter is not reported unless the native
					// check agrees.
					return false;
				} else
					return _PremiumAcc;
			}
		}

		/// <summary>
		/// Applies purchase state to the app: without premium, Pro mode is switched off and the
		/// separate ad-removal and extra-users purchases apply individually; with premium the ad is
		/// hidden, both flags are set and the user limit rises to MaxUsersPremium; then the
		/// settings page is refreshed and excess users are trimmed.
		/// </summary>
		public static void SetInAppParams()
		{
			try{
				// Each read of PremiumAcc on iOS calls the native check; since the first positive
				// read sets _PremiumAcc, these reads do not keep queuing further SetInAppParams
				// calls.
				if (PremiumAcc == false)
					AppProfile.UserModePro = false;
				if (PremiumAcc)
				{
					if (ad!=null)
						ad.IsVisible = false;
					Users100 = true;
					DisableAd = true;
					MaxUsersCurrent = MaxUsersPremium;
					if (ad!=null && ad.IsVisible)
						ad.IsVisible = false;
				}
				else
				{
					if (DisableAd)
					{
						if (ad!=null && ad.IsVisible)
							ad.IsVisible = false;
					}
					// Users100 on its own raises the limit; nothing in this method lowers
					// MaxUsersCurrent again.
					if (Users100)
					{
						MaxUsersCurrent = MaxUsersPremium;
					}
				}

				if (settingsPageForTab!=null)
					settingsPageForTab.UpdateViewAfterChangeSettings();

			}
			catch
			{
				
			}
			// Runs in its own try so the user list is trimmed even if the settings refresh above
			// throws.
			try {
				CheckCountUsers ();
			} catch {
			}
		}

		private static bool _PremiumAcc = false;

		public static bool Users100 = false;

		/// <summary>
		/// Removes users from the end of the list down to index MaxUsersCurrent, so the entries are
		/// deleted from the profile rather than hidden; for example, 5 users with a limit of 3 lose
		/// indices 4 and 3. Saving is left to later code.
		/// </summary>
		public static void CheckCountUsers()
		{
			try {
				if (App.AppProfile != null && App.AppProfile.listsUser != null) {
					for (int s = App.AppProfile.listsUser.Count - 1; s >= App.MaxUsersCurrent; s--)
						App.AppProfile.listsUser.RemoveAt (s);
				}
			} catch {
			}
		}

		/// <summary>
		/// Does its work only when CurrentTry is RoundsInOneTry + 1, that is, after FixRCl has
		/// incremented it past the last attempt of the round.
		/// </summary>
		public static async void FixResRound()
		{
			try
			{
				if (CurrentTry == RoundsInOneTry+1)
				{
					UserSt CurrentUser = AppProfile.listsUser[CurUser()];
					// Round average in seconds; for example, 5 attempts summing 1.25 give 0.25.
					double Avarage = CurrentReactionInRound / RoundsInOneTry;
					
					// Running mean: the old average times the old count gives the old total; for
					// example, 0.3 over 4 rounds gives 1.2, and adding 0.25 yields 1.45 / 5 =
					// 0.29.
					double ss = CurrentUser.AvarageRes * CurrentUser.Count;
					CurrentUser.Count = AppProfile.listsUser[CurUser()].Count + 1;
					CurrentUser.AvarageRes = (ss + Avarage) / CurrentUser.Count;
					CurrentUser.AvarageRes = Math.Round(CurrentUser.AvarageRes, MathRoundParam);
					Avarage = Math.Round(Avarage, MathRoundParam);
					// Lower is better; the display code below treats a best of 100000 as "no
					// result yet".
					if (Avarage < CurrentUser.BestResul)
					{
						CurrentUser.BestResul = Avarage;
						CurrentUser.BestResul = Math.Round(CurrentUser.BestResul, MathRoundParam);
					}
					BestSt s = new BestSt();
					s.BestResult = Avarage;
					s.NameUser = App.NameUser.Text;
					// The loop runs downward and keeps the last match, so Indexfix ends at the
					// lowest index holding a worse result; for example, with [0.2, 0.3, 0.4] and a
					// new 0.25 it ends at 1, and the insert gives [0.2, 0.25, 0.3, 0.4], keeping
					// the table ascending.
					int Indexfix = -1;
					for (int i = AppProfile.listBests.Count() - 1; i >= 0; i--) {
						if (AppProfile.listBests[i].BestResult > s.BestResult)
							Indexfix = i;
					}
					// A result worse than every entry is appended only while the table has room;
					// otherwise it is dropped.
					if (AppProfile.listBests.Count () < MaxLimitBests && Indexfix == -1)
						AppProfile.listBests.Add (s);
					else if (Indexfix != -1)
						AppProfile.listBests.Insert (Indexfix, s);
					
					// After an insert into a full table the list is one entry over MaxLimitBests,
					// and this drops entries from index MaxLimitBests onward.
					if (AppProfile.listBests.Count () > MaxLimitBests) {
						for (int i = MaxLimitBests; i < AppProfile.listBests.Count (); i++) {
							AppProfile.listBests.RemoveAt (i);
						}
					}

					AppProfile.listsUser[CurUser()] = CurrentUser;
					// Blocks for up to 4 seconds waiting for the save, then carries on whether or
					// not it has finished.
					fileProc.SaveAppProfile (AppProfile).Wait (4000);

					// Awaiting the alert means the log, statistics label and counter below are
					// updated only after the user dismisses it.
					await StartPage.DisplayAlert(Lang.FinalValue,Lang.YourReactionInRound + " ~ " +  Avarage.ToString("0.0000") + " " + Lang.Milliseconds+ ". " + "("+App.GetResultStringFromScore(Avarage)+")","ОК");
					// Each log entry ends with " ;", which ReviewTextOrintation uses as its
					// separator when it re-lays out the text.
					LabelCurrentInfo.Text += "\r\n" + Lang.Midle + "~"+Avarage.ToString("0.0000")+ " ("+App.GetResultStringFromScore(Avarage)+") ;" ;
					App.ReviewTextOrintation();

					var CurAv = AppProfile.listsUser[CurUser()];
					string av_tmp = CurAv.AvarageRes.ToString("0.0000");
					if (!String.IsNullOrEmpty (av_tmp)) {
						// A zero average, formatted with a comma decimal separator, is shown as
						// blank.
						if (av_tmp == "0,0000")
							av_tmp = "";
					}

					CurAv = AppProfile.listsUser[CurUser()];
					string b_tmp = CurAv.BestResul.ToString("0.0000");
					if (!String.IsNullOrEmpty (b_tmp)) {
						// The 100000 best value, formatted with a comma separator, is shown as
						// blank.
						if (b_tmp == "100000,0000")
							b_tmp = "";
					}

					if (String.IsNullOrEmpty (av_tmp))
						av_tmp = "";
					if (String.IsNullOrEmpty (b_tmp))
						b_tmp = "";
					StatisticLabel.Text = Lang.BestReaction + ": " + b_tmp + "\r\n" + Lang.MidleReaction + ":" +  av_tmp;
					// CurrentTry is still RoundsInOneTry + 1 at this point, so the counter reads
					// for example "5/5" until the next press resets the round.
					PrepairNextTry();
					string TryStringLab = (CurrentTry-1).ToString ();
					if (CurrentTry <= 0)
						TryStringLab = "0";
					TryRoundLabel.Text = TryStringLab + "/"+RoundsInOneTry.ToString ();


					// Scores are sent as longs scaled by 10000, so an average of 0.2534 becomes
					// 2534; if the service is neither connected nor connecting, the user is asked
					// to connect and the scores are passed to ConnectGames instead.
					try {
						if (AppProfile.DisableGoogleGameService == false) {
							if (native.ServiceIsConnected () <= 0 && native.ServiceIsConnecting () == false) {
								if (native.isOnline () && ! CancelGameService) {
									if (await StartPage.DisplayAlert (Lang.Attantion, Lang.ForSaveYourResultToGooglePlay, Lang.Yes, Lang.No)) {
										long Curres = 0;
										// The third ConnectGames argument carries the score only
										// for premium users in Pro mode with TrysInRoundProfi
										// attempts; otherwise it is 0.
										if (PremiumAcc == true && AppProfile.UserModePro == true && RoundsInOneTry == TrysInRoundProfi)
											Curres = (long)(Avarage * 10000);
										native.ConnectGames ((long)(Avarage * 10000),0,Curres);
									}
									else
										CancelGameService = true;
								}
							} else {
								native.SubmitScore((long)(Avarage*10000));
								// The Pro leaderboard needs premium, Pro mode, no sound mode and
								// TrysInRoundProfi attempts; the sound leaderboard below needs
								// premium, sound mode and TrysInRoundSound attempts.
								if (PremiumAcc == true && AppProfile.IsSoundMode == false && AppProfile.UserModePro == true && RoundsInOneTry == TrysInRoundProfi)
									native.SubmitScorePro((long)(Avarage*10000));
								
								if (PremiumAcc == true && AppProfile.IsSoundMode == true && RoundsInOneTry == TrysInRoundSound)
									native.SubmitScoreSound((long)(Avarage*10000));
							}
						}
					} catch {
					}

					// Once the user has completed more than 5 rounds, UnLockActiveUser is called
					// after every further round; failures are ignored.
					if (CurrentUser.Count > 5) {
						try {
							native.UnLockActiveUser();

						} catch {

						}
					}

				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns the game to the state before a round's first attempt: counter 1, sum 0, idle
		/// colour, flags cleared and the attempt log emptied and hidden; it leaves CurrentID alone,
		/// so callers that need to cancel a pending StartRound increment CurrentID first.
		/// </summary>
		public static void ResetRound()
		{
			try{
				CurrentTry = 1;
				CurrentReactionInRound = 0;
				if (Device.OS == TargetPlatform.iOS) {
					boxIos.BackgroundColor = ColorForOff;
				} else
					box.BackgroundColor = ColorForOff;
				InProgress = false;
				ReleaseLock = false;
				LabelInBox.Text = Lang.PressGrayUntilRed;
				TryRoundLabel.Text = "0/" + RoundsInOneTry.ToString ();
				LabelCurrentInfo.IsVisible = false;
				LabelCurrentInfo.Text = "";
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps a time in seconds to a rating text; in sound mode 0.075 is subtracted first when
		/// the score exceeds it, so a sound-mode 0.3 is rated as 0.225 (ResFast).
		/// </summary>
		public static string GetResultStringFromScore(double Score)
		{
			try {
				if (AppProfile.IsSoundMode == true && Score > 0.075)
					Score -= 0.075;
				
				// The bands below cover every positive value: exactly 0.25 gives ResNotBad,
				// exactly 0.35 ResNotFast and exactly 0.15 ResIdeally; the final empty return is
				// reached only by NaN.
				if (Score <= 0)
					return "";
				if (Score > 0.5)
					return Lang.ResVerySlow;
				if (Score <= 0.5 && Score > 0.4)
					return Lang.ResSlow;
				if (Score <= 0.4 && Score >= 0.35)
					return Lang.ResNotFast;
				if (Score < 0.35 && Score > 0.25)
					return Lang.ResNorm;
				if (Score <= 0.25 && Score > 0.23)
					return Lang.ResNotBad;
				if (Score <= 0.23 && Score > 0.215)
					return Lang.ResFast;
				if (Score <= 0.215 && Score > 0.2)
					return Lang.ResVeryFast;
				if (Score <= 0.2 && Score > 0.175)
					return Lang.ResFulminantly;
				if (Score <= 0.175 && Score >= 0.15)
					return Lang.ResIdeally;
				if (Score < 0.15)
					return Lang.ResVergeOfPossible;

				return "";
			} catch {
				return "";
			}
		}

		/// <summary>
		/// Returns false only when no attempt is armed and either nothing has been recorded yet or
		/// the round is complete; any exception reports true, which makes the change-user handler
		/// ask for confirmation.
		/// </summary>
		public static bool RoundIsRunning()
		{
			try{
				if ((CurrentTry <= 1 && CurrentReactionInRound == 0) || (CurrentTry == RoundsInOneTry + 1 && CurrentReactionInRound != 0)) {
					if (InProgress == false) {
						return false;
					}
				}
			}
			catch
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Falls back to index 0 when the profile is null or CurrentUser throws, so callers then
		/// read the first user's entry.
		/// </summary>
		public static int CurUser()
		{
			try{
				if (AppProfile != null)
					return AppProfile.CurrentUser ();
			}
			catch
			{
			}
			return 0;
		}

		/// <summary>
		/// startedTime is first set 1,000,000 ms in the future so that a release during the wait
		/// gives FixTime &lt;= startedTime, which FixRCl treats as releasing too early.
		/// </summary>
		public static async Task StartRound()
		{
			startedTime = Environment.TickCount + 1000000;
			InProgress = true;
			ReleaseLock = false;
			if (String.IsNullOrEmpty(NameUser.Text))
				NameUser.Text = "Unnamed";
			LabelInBox.Text = Lang.PressUntilRed;
			Random R = new Random();
			var ID = CurrentID;
			// R.Next(18,120) returns 18 to 119, so the wait is 1.8 to 11.9 seconds.
			await Task.Delay(R.Next(18,120) * 100);
			// The box only changes if the attempt is still armed and no reset or new press has
			// incremented CurrentID during the wait; otherwise this continuation does nothing.
			if (InProgress == true && ID == CurrentID)
			{
				if (Device.OS == TargetPlatform.iOS) {
					boxIos.BackgroundColor = ColorForEvent;
					startedTime = Environment.TickCount;
				} else {

					// In sound mode on non-iOS platforms the cue is a sound and the box keeps its
					// ready colour; iOS always uses the colour change.
					if (AppProfile.IsSoundMode == true) {
						native.PlaySound ();
					} else
						box.BackgroundColor = ColorForEvent;
					startedTime = Environment.TickCount;
				}
			}
		}

		/// <summary>
		/// Loads data synchronously: it waits up to 17 seconds for SyncData before reading the
		/// profile, so start-up is blocked until the load ends or times out.
		/// </summary>
		public App()
		{
			try{
			CurrentPageID = 1;
			
			fileProc = new FileProcessor();
			App.AppProfile = new  Profile();

			fileProc.SyncData().Wait(17000);

			native = DependencyService.Get<NativeInterface>();

			// Pages are built in English first so StartPage exists for the Continue buttons;
			// choosing Russian rebuilds them, while English keeps the ones already built.
			if (AppProfile.FirstStart == true) 
			{
				Lang.InitLang(Lang_Eng);
				MakePages();
				var but1 = new Button{Text = "Русский"};
				but1.Clicked += (object sender, EventArgs e) => {
					Lang.InitLang(Lang_Ru);
					AppProfile.CurLang = Lang_Ru;
					MakePages();

					StackLayout ts = new StackLayout();
					// The welcome page's Continue button switches to StartPage and then starts
					// connecting to the game service; on iOS it also asks whether to log in and
					// clears CancelGameService on yes.
					Button but = new Button{ Text =  Lang.Continue,TextColor = Color.White, BackgroundColor = Color_BackroundButtons, HorizontalOptions = LayoutOptions.CenterAndExpand}; 
					Label lab = new Label{ TextColor = Color.Black, Text = Lang.WelcomeText, FontSize = 15};
				
					but.Clicked += async (object sender2, EventArgs o) => {
						MainPage = StartPage;

						try {
							// Only the Russian path waits a second before connecting; the English
							// path below connects at once.
							await Task.Delay (1000);
							native.ConnectGames ();
							if (Device.OS == TargetPlatform.iOS) {
								Device.BeginInvokeOnMainThread (async () => {
							
									if (await StartPage.DisplayAlert (Lang.Attantion, Lang.DoYouWantLogInGoogle, Lang.Yes, Lang.No)) {
										CancelGameService = false;
										native.ConnectGames (true);
									}
								});
							}
						} catch {
						}
					};

					ts.Children.Add (but);
					ts.Children.Add (lab);
					ContentPage welcomePage = new ContentPage ();
					welcomePage.Content = new ScrollView { Content = ts, Padding = new Thickness(5d) };
					welcomePage.BackgroundColor = Color.White;
					MainPage = welcomePage;
					if (Device.OS == TargetPlatform.iOS)
						MainPage.Padding = new Thickness(0, 20, 0, 0);

					// Saves the chosen language, waiting at most 2.5 seconds.
					fileProc.SaveAppProfile(AppProfile).Wait(2500);

				};
				var but2 = new Button{Text = "English"};
				but2.Clicked += (object sender, EventArgs e) => {
					Lang.InitLang(Lang_Eng);
					AppProfile.CurLang = Lang_Eng;

					StackLayout ts = new StackLayout();
					Button but = new Button{ Text =  Lang.Continue,TextColor = Color.White, BackgroundColor = Color_BackroundButtons, HorizontalOptions = LayoutOptions.CenterAndExpand}; 
					Label lab = new Label{ TextColor = Color.Black, Text = Lang.WelcomeText, FontSize = 15};

					but.Clicked += async(object sender2, EventArgs o) => {
						MainPage = StartPage;
						try {
							native.ConnectGames ();
							if (Device.OS == TargetPlatform.iOS) {
								Device.BeginInvokeOnMainThread (async () => {

									if (await StartPage.DisplayAlert (Lang.Attantion, Lang.DoYouWantLogInGoogle, Lang.Yes, Lang.No)) {
										CancelGameService = false;
										native.ConnectGames (true);
									}

								});
							}
						} catch {
						}
					};

					ts.Children.Add (but);
					ts.Children.Add (lab);
					ContentPage welcomePage = new ContentPage ();
					welcomePage.Content = new ScrollView { Content = ts, Padding = new Thickness(5d) };
					welcomePage.BackgroundColor = Color.White;
					MainPage = welcomePage;
					if (Device.OS == TargetPlatform.iOS)
						MainPage.Padding = new Thickness(0, 20, 0, 0);

					fileProc.SaveAppProfile(AppProfile).Wait(2500);

				};
				var tapGestureRecognizer = new TapGestureRecognizer();
				tapGestureRecognizer.Tapped += (s, o) =>
					{
						try{
							Device.OpenUri (new Uri("https://reactiontest.example/privacy/"));
						} catch {
						}
					};

				// The language is not chosen yet, so the link text combines the English and
				// Russian privacy-policy strings.
				var privacy_policy = new Label {TextColor = Color.Black,  Margin = 5, Padding = 5, Text = Lang.PackEN.PrivacyPolicy + "/" + Lang.PackRU.PrivacyPolicy};

				privacy_policy.TextDecorations = TextDecorations.Underline;
				privacy_policy.GestureRecognizers.Add(tapGestureRecognizer);

				ContentPage languagePage = new ContentPage() {
					BackgroundColor = Color.White,
					Content = new StackLayout 
					{
						Children =
						{

							new Label {HorizontalOptions = LayoutOptions.Center, Text = Environment.NewLine+Environment.NewLine + "Choose language/Выберите язык" + Environment.NewLine, FontSize = 15, TextColor = Color.Black},
							but2,but1,privacy_policy
						}
					}
				};
				MainPage = languagePage;
			} 
			else
			{
				// Returning users get the saved language and go straight to the main page.
				Lang.InitLang(AppProfile.CurLang);
				MakePages();
				MainPage = StartPage;
				// Top padding of 20 keeps the content below the iOS status bar.
				if (Device.OS == TargetPlatform.iOS)
					MainPage.Padding = new Thickness(0, 20, 0, 0);
			}

			// Message service and purchase loading run after MainPage is set, in their own try so
			// a failure here does not undo the page setup.
			try{
				MessageProcessor.InitializeMsgService();
				native.LoadInAppPurchases();
			}
			catch
			{
			}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the bottom panel: the account label, a row with the name frame and user icons,
		/// and a row with the attempt counter and action icons; every control used must already be
		/// created by MakePages, and the result is left in the static stack field.
		/// </summary>
		public static  void MakePanelStacks()
		{
			try{
				StackLayout stack1 = new StackLayout { Padding = new Thickness(3, 0) };
				StackLayout stack2 = new StackLayout { Padding = new Thickness(2, 0), Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.CenterAndExpand, Spacing = 2}; // иконки и игрок
				StackLayout stack3 = new StackLayout {Orientation = StackOrientation.Horizontal,VerticalOptions = LayoutOptions.Center, Spacing = 5, Padding = new Thickness(2,0)}; // попытки, счетчик и т.д

				stack1.Children.Add(GoogleAccauntName);
				stack2.Children.Add(Fr);
				stack2.Children.Add(ImageChangeUser);
				stack2.Children.Add(ImageManageUsers);
				stack1.Children.Add(stack2);

				stack3.Children.Add(TryRoundLabel);

				stack3.Children.Add(ImageResetRound);
				stack3.Children.Add(ImageOnlineStat);
				stack3.Children.Add(ImageStatistics);
				stack3.Children.Add(ImageSettings);
				stack1.Children.Add(stack3);

				stack = stack1;
			}
			catch
			{
			}
		}




		/// <summary>
		/// Set to 1 by the constructor and to 2 when the tops page is opened.
		/// </summary>
		public static int CurrentPageID = 1;
		public static int MaxUsersCurrent = MaxUsersFree;

		/// <summary>
		/// Android entry point; the handler captures the release time before calling in. With an
		/// armed attempt the time is scored; otherwise the release cancels any pending StartRound
		/// via CurrentID and resets the round.
		/// </summary>
		public static void LongPressed(long Time)
		{
			try{
				if (InProgress == true)
				{
					FixTime = Time;
					FixRCl ();
				}
				else
				{
					CurrentID++;
					ResetRound();
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// iOS entry point, which reads the release time itself.
		/// </summary>
		public static void LongPressed()
		{
			try{
				long fixTime  =  Environment.TickCount;
				if (InProgress == true)
				{
					FixTime = fixTime;
					FixRCl();
				}
				else
				{
					CurrentID++;
					ResetRound();
				}
			}
			catch
			{

			}
		}

		public static double CurrentReactionInRound = 0;
		/// <summary>
		/// Correction in seconds subtracted from each reading in FixRCl; for short readings it is
		/// scaled down.
		/// </summary>
		public static double DeltaUni = 0.049;

		public static int RoundsInOneTry = TrysInRoundStandard;
		/// <summary>
		/// One-based: CurrentTry - 1 is the number of attempts already scored in the round.
		/// </summary>
		public static int CurrentTry = 1;

		/// <summary>
		/// True while CurrentTry is not 0 and not above RoundsInOneTry.
		/// </summary>
		public bool RoundInProgress()
		{
			try{
				if (CurrentTry > RoundsInOneTry || CurrentTry == 0)
					return false;
				else
					return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Press handler: ignored while an attempt is armed; otherwise it cancels any pending
		/// StartRound by incrementing CurrentID, starts a fresh round if the last one finished or
		/// just readies the next attempt, shows the ready colour and arms the attempt.
		/// </summary>
		public static async void LongPressing()
		{
			try{
				if (InProgress == true)
					return;

				CurrentID++;
				var tm = CurrentID;
				if (CurrentTry > RoundsInOneTry) {
					ResetRound ();

				} else {
					PrepairNextTry ();
				}
				if (Device.OS == TargetPlatform.iOS) {
					boxIos.BackgroundColor = ColorForReady;
				} else
					box.BackgroundColor = ColorForReady;
				if (CurrentID == tm)
					await StartRound ();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Creates every page and main-page control and stores them in the static fields; calling
		/// it again replaces all of them, so earlier references held elsewhere go stale.
		/// </summary>
		public void MakePages()
		{
			try{
				if (AppProfile.AltView)
				{
					ColorForEvent = Color.Red;
					ColorForReady = Color.Yellow;
					ColorForOff = Color.Green;
				}
				else
				{
					ColorForEvent = Color.Red;
					ColorForReady = Color.Yellow;
					ColorForOff = Color.Gray;
				}

				settingsPageForTab = new SettingsPage();
				manageUsers = new ManageUsers();
				manageUsersForTab = new ManageUsers();
				infoPageForTab = new InfoPage ();
				infoPage = new InfoPage();

				settingsPageGeneral = new SettingsPageGeneral();
				settingsStatistics = new SettingsStatistics();
				statisticPageOnline = new StatisticPageOnline ();

				// ToString uses the current culture, so both comma and dot forms of the zero
				// average and of the 100000 placeholder best are blanked.
				UserSt CurAv = AppProfile.listsUser[CurUser()];
				string av_tmp = CurAv.AvarageRes.ToString("0.0000");
				if (!String.IsNullOrEmpty (av_tmp)) {
					if (av_tmp == "0,0000")
						av_tmp = "";
					if (av_tmp == "0.0000")
						av_tmp = "";
				}

				CurAv = AppProfile.listsUser[CurUser()];
				string b_tmp = CurAv.BestResul.ToString("0.0000");
				if (!String.IsNullOrEmpty (b_tmp)) {
					if (b_tmp == "100000,0000")
						b_tmp = "";
					if (b_tmp == "100000.0000")
						b_tmp = "";
				}

				if (String.IsNullOrEmpty (av_tmp))
					av_tmp = "";
				if (String.IsNullOrEmpty (b_tmp))
					b_tmp = "";

				StatisticLabel = new Label{Text = Lang.BestReaction + ": " + b_tmp + "\r\n" + Lang.MidleReaction + ":" +  av_tmp, TextColor = Color.Black};

				LabelCurrentInfo = new Label () {Text = "", FontAttributes = FontAttributes.Bold, TextColor = Color.Black, VerticalOptions= LayoutOptions.End};

				string userName = "Unnamed";

				if (!String.IsNullOrEmpty(AppProfile.CurName))
				{
					userName = AppProfile.CurName;
				}
				NameUser = new Label{HorizontalOptions=Xamarin.Forms.LayoutOptions.CenterAndExpand,VerticalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand,FontAttributes = FontAttributes.Bold, Text=userName, BackgroundColor = Color.Transparent,TextColor = Color.Black};

				Frame FrameName = new Frame();
				FrameName.Content = NameUser;
				FrameName.OutlineColor = Color.Black;
				FrameName.BackgroundColor = Color.Transparent;
				FrameName.Padding = new Thickness(1, 1, 1, 1);
				FrameName.HorizontalOptions = LayoutOptions.FillAndExpand;
				FrameName.VerticalOptions = LayoutOptions.CenterAndExpand;

				Fr = FrameName;
				// Pro mode selects TrysInRoundProfi; otherwise RoundsInOneTry keeps whatever value
				// it already has.
				if (AppProfile.UserModePro == true)
					RoundsInOneTry = TrysInRoundProfi;
				
				TryRoundLabel = new Label{Text = "0/" + RoundsInOneTry.ToString (), TextColor = Color.Black};
				TryRoundLabel.FontAttributes = FontAttributes.Bold;
				TryRoundLabel.FontSize = 20;
				TryRoundLabel.HorizontalOptions = LayoutOptions.Start;
				TryRoundLabel.VerticalOptions = LayoutOptions.Center;

				// Icons are 50 units, or 75 on tablets; some icons below subtract fixed amounts
				// from this.
				int widthIcons = 50;
				if (Device.Idiom == TargetIdiom.Tablet)
					widthIcons = 75;

				ImageManageUsers = new Image {Aspect = Aspect.AspectFit, HeightRequest = widthIcons - 8, WidthRequest = widthIcons - 8, Source = ImageSource.FromResource(Image_ManageUsers), HorizontalOptions = LayoutOptions.End};
				ImageChangeUser = new Image {Aspect = Aspect.AspectFit, HeightRequest = widthIcons, WidthRequest = widthIcons, Source = ImageSource.FromResource(Image_ChangeUser), HorizontalOptions = LayoutOptions.EndAndExpand};
				var tapGestureRecognizer1 = new TapGestureRecognizer();
				// Change-user tap: ignored during an attempt, asks before abandoning a running
				// round and works only under FreeLicense; it aborts if any user name is empty,
				// does nothing when the current name (case-insensitive) is picked, and otherwise
				// switches user, resets the round, refreshes the statistics and saves.
				tapGestureRecognizer1.Tapped +=
					(async(s, o) => 
						{
							try{
							if (InProgress == true)
								return;

							if (MainPage.Navigation != null)
							{
								if (RoundIsRunning())
								{
									bool ReShowMessage = await MainPage.DisplayAlert(Lang.Attantion, Lang.CurrentRoundNotFinished, Lang.Yes, Lang.No);
									if (!ReShowMessage)
										return;
								}

								if (FreeLicense)
								{
									if (AppProfile.listsUser == null)
										return;

									int count = AppProfile.listsUser.Count();
									if (count <= 0)
										return;
									string[] Names = new string[count];

									for (int i = 0; i < count; i++)
									{
										if (String.IsNullOrEmpty(AppProfile.listsUser[i].NameUser))
											return;
										Names[i] = AppProfile.listsUser[i].NameUser;
									}
									var action = await MainPage.DisplayActionSheet(Lang.SelectUser,Lang.Cancel, null, Names);
									if (action == Lang.Cancel)
										return;
								
									if (String.IsNullOrEmpty(action))
										return;
									if (String.Compare(action, AppProfile.CurName, StringComparison.OrdinalIgnoreCase) == 0)
										return;
									AppProfile.CurName = action;
									if (NameUser != null)
										NameUser.Text = action;

									ResetRound();

									CurAv = AppProfile.listsUser[CurUser()];
									av_tmp = CurAv.AvarageRes.ToString("0.0000");
									if (!String.IsNullOrEmpty(av_tmp))
									{
										if (av_tmp == "0,0000")
											av_tmp = "";
										if (av_tmp == "0.0000")
											av_tmp = "";
									}

									CurAv = AppProfile.listsUser[CurUser()];
									b_tmp = CurAv.BestResul.ToString("0.0000");
									if (!String.IsNullOrEmpty(b_tmp))
									{
										if (b_tmp == "100000,0000")
											b_tmp = "";
										if (b_tmp == "100000.0000")
											b_tmp = "";
									}
									if (String.IsNullOrEmpty(av_tmp))
										av_tmp = "";
									if (String.IsNullOrEmpty(b_tmp))
										b_tmp = "";

									StatisticLabel.Text = Lang.BestReaction + ": " + b_tmp + "\r\n" + Lang.MidleReaction + ":" +  av_tmp;
									await fileProc.SaveAppProfile(AppProfile);
									await MainPage.DisplayAlert(Lang.Success, Lang.UserChangedOk, "ок");
								}
							}
							}
							catch{
							}
						}
					);

				var tapGestureRecognizer8 = new TapGestureRecognizer ();
				tapGestureRecognizer8.Tapped += 
					(s, o) => 
						{
							try{
							if (InProgress == true)
								return;
							if (MainPage.Navigation != null)
								MainPage.Navigation.PushModalAsync(manageUsers);
							}
							catch{
							}
						};

				// Account-label tap: on iOS it connects when not connected and opens the service
				// settings otherwise; elsewhere it opens the settings only when online.
				var tapGestureRecognizer4 = new TapGestureRecognizer ();
						tapGestureRecognizer4.Tapped += 
					(s, o) => 
						{
							try{
							if (native != null) {
								if (Device.OS == TargetPlatform.iOS) {
									if (native.ServiceIsConnected () <= 0) {
										native.ConnectGames ();
									} else 
										native.ShowSettingsGame ();
									
								} else if (native.isOnline () == true)
									native.ShowSettingsGame ();
							}
							}
							catch{
							}
						};

				GoogleAccauntName = new Label{Text = Lang.GoogleAccNotConnected, TextColor = Color.Black,FontAttributes = FontAttributes.Bold,FontSize = 13, HorizontalOptions = LayoutOptions.CenterAndExpand};
				GoogleAccauntName.GestureRecognizers.Add ( tapGestureRecognizer4 );

				ImageResetRound = new Image {Aspect = Aspect.AspectFit, HeightRequest = widthIcons, WidthRequest = widthIcons, Source = ImageSource.FromResource(Image_ResetRound), HorizontalOptions = LayoutOptions.Start};
				var tapGestureRecognizer2 = new TapGestureRecognizer ();		
				// Reset works even during an attempt; incrementing CurrentID keeps a pending
				// StartRound from turning the box red after the reset.
				tapGestureRecognizer2.Tapped += (s, o) =>
						{
							try{
								CurrentID++;
								ResetRound();
							}
							catch{
							}
						};

				ImageStatistics = new Image {Aspect = Aspect.AspectFit, HeightRequest = widthIcons, WidthRequest = widthIcons, Source = ImageSource.FromResource(Image_Statistic), HorizontalOptions = LayoutOptions.End};
				var tapGestureRecognizer3 = new TapGestureRecognizer ();
				tapGestureRecognizer3.Tapped += 
					(s, o) => 
						{
							try{
							if (InProgress == true)
								return;
							if (MainPage.Navigation != null)
							{
								CurrentPageID = 2;
								MainPage.Navigation.PushModalAsync(new TopsPage());
							}
							}
							catch{
							}
						};

				ImageSettings = new Image {Aspect = Aspect.AspectFit, HeightRequest = widthIcons, WidthRequest = widthIcons, Source = ImageSource.FromResource(Image_Settings), HorizontalOptions = LayoutOptions.End};
				var tapGestureRecognizer5 = new TapGestureRecognizer ();
				// SLock guards against re-entry: a tap arriving while it is set only clears it.
				// PushModalAsync is not awaited, so the lock is released as soon as the push has
				// started.
				tapGestureRecognizer5.Tapped += 
						(s, o) => 
						{
							try{
							if (SLock)
							{
								SLock = false;
								return;
							}
							if (InProgress == true)
								return;
							SLock = true;
							if (MainPage.Navigation != null && settingsPageForTab != null)
								MainPage.Navigation.PushModalAsync(new SettingsPageTab());
							SLock = false;
							}
							catch{
								SLock = false;
							}
						};

				
				ImageOnlineStat = new Image {Aspect = Aspect.AspectFit, HeightRequest = widthIcons, WidthRequest = widthIcons + 2, Source = ImageSource.FromResource(Image_OnlineStat), HorizontalOptions = LayoutOptions.EndAndExpand};
				var tapGestureRecognizer6 = new TapGestureRecognizer ();
				// Same lock pattern as the settings tap; the online page's service state is
				// refreshed before it is shown.
				tapGestureRecognizer6.Tapped += 
					(s, o) => 
						{
							try{
							if (SLock)
							{
								SLock = false;
								return;
							}
							SLock = true;
							if (InProgress == true)
							{
								SLock = false;
								return;
							}
							if (MainPage.Navigation != null)
							{
								statisticPageOnline.UpdateServiceState();
								FromSettings = false;
								MainPage.Navigation.PushModalAsync(statisticPageOnline);

								// On non-iOS platforms a service that is not connected is
								// connected when the online page opens.
								if (native.ServiceIsConnected() < 1 && Device.OS != TargetPlatform.iOS ) {
									native.ConnectGames();
								}
							
							}
							SLock = false;
							}
							catch{
								SLock = false;
							}
						};

				ImageSettings.GestureRecognizers.Add( tapGestureRecognizer5 );
				ImageOnlineStat.GestureRecognizers.Add( tapGestureRecognizer6 );
				ImageChangeUser.GestureRecognizers.Add( tapGestureRecognizer1 );
				ImageManageUsers.GestureRecognizers.Add( tapGestureRecognizer8 );
				ImageStatistics.GestureRecognizers.Add( tapGestureRecognizer3 );
				ImageResetRound.GestureRecognizers.Add( tapGestureRecognizer2 );

				var tapGestureRecognizer7 = new TapGestureRecognizer();
				tapGestureRecognizer7.Tapped +=
					(s, o) => 
						{
							try{
							if (InProgress == true)
								return;
							if (MainPage.Navigation != null)
								MainPage.Navigation.PushModalAsync(infoPage);
							}
							catch{
							}
						};
				Image ImageInfo = new Image{ Aspect = Aspect.AspectFit,HeightRequest = widthIcons-20, WidthRequest = widthIcons-20, Source = ImageSource.FromResource(Image_Help), HorizontalOptions = LayoutOptions.EndAndExpand };
				ImageInfo.GestureRecognizers.Add (tapGestureRecognizer7);

				var tapGestureRecognizer = new TapGestureRecognizer();
				// Premium-icon tap opens the settings tabs on the main settings page; on non-iOS
				// platforms only when no modal page is already open.
				tapGestureRecognizer.Tapped +=
					(s,e)=> {
						try{
								if (MainPage.Navigation != null) {
									if (MainPage.Navigation.ModalStack.Count() == 0 || Device.OS == TargetPlatform.iOS) {
										SettingsPageTab ss = new SettingsPageTab ();
										ss.CurrentPage = settingsPageForTab;
										MainPage.Navigation.PushModalAsync (ss);
									}
								}
						}
						catch{
						}
					}; 

				Image Premium1 = new Image{ Aspect = Aspect.AspectFit,HeightRequest = widthIcons - 22, WidthRequest = widthIcons - 22, Source = ImageSource.FromResource(Image_Premium), HorizontalOptions = LayoutOptions.EndAndExpand };
				Premium1.GestureRecognizers.Add (tapGestureRecognizer);

				MakePanelStacks();

				StackLayout stack1 = new StackLayout () { Orientation = StackOrientation.Horizontal };
				stack1.Children.Add (StatisticLabel);

				// The ad banner sits at the bottom of the page; SetInAppParams hides it once ad
				// removal or premium applies.
				ad = new CControls.CustomAdView ();

				ad.VerticalOptions = LayoutOptions.End;
				ad.HorizontalOptions = LayoutOptions.FillAndExpand;

				StackLayout stack61 = new StackLayout {BackgroundColor = Color.Transparent, Orientation = StackOrientation.Horizontal, Spacing = 7, Padding = new Thickness(0), HorizontalOptions = LayoutOptions.EndAndExpand};
				stack61.Children.Add (Premium1);
				stack61.Children.Add (ImageInfo);

				stack1.Children.Add (stack61);

				LabelInBox = new Label ();
				LabelInBox.Text = Lang.PressGrayUntilRed;
				LabelInBox.VerticalOptions = LayoutOptions.End;
				LabelInBox.HorizontalOptions = LayoutOptions.CenterAndExpand;
				LabelInBox.TextColor = Color.Blue;

				// The hint under the box is shown only on first start.
				if (AppProfile.FirstStart == false)
					LabelInBox.IsVisible = false;

				// iOS uses FancyBox and other platforms MR.Gestures BoxView; both route press
				// start to LongPressing and release to LongPressed.
				if (Device.OS == TargetPlatform.iOS) {
					boxIos = new CControls.FancyBox {
						BackgroundColor = ColorForOff,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						VerticalOptions = LayoutOptions.FillAndExpand,
						MinimumHeightRequest = 50
					};

					boxIos.LongPressing += (object s, EventArgs e) => {
						LongPressing ();
					};

					boxIos.LongPressed += (object s, EventArgs e) => {
						LongPressed ();
					};
				}
				else {
					box = new MR.Gestures.BoxView{ BackgroundColor = ColorForOff, HorizontalOptions = LayoutOptions.FillAndExpand,VerticalOptions = LayoutOptions.FillAndExpand, MinimumHeightRequest = 50};
					box.LongPressing += (object s, MR.Gestures.LongPressEventArgs e) => 
						{
							try{
								LongPressing ();
							} catch{
							}
						};
					box.LongPressed += (object s, MR.Gestures.LongPressEventArgs e) =>
						{
							// The release time is taken first, before anything else runs, so the
							// handler's own work does not add to the measured reaction.
							long fixTime  =  Environment.TickCount;

							try{
								LongPressed (fixTime);
							} catch {
							}
						};
				}

				View box2 = null;
				if (Device.OS == TargetPlatform.iOS) {
					box2 = boxIos;
					GoogleAccauntName.Text = Lang.AuthAppleService;
				} else
					box2 = box;

				var v1 = new StackLayout {VerticalOptions = LayoutOptions.FillAndExpand};
				v1.Padding = new Thickness (2, 2);
				v1.Spacing = 1;
				v1.Children.Add (stack1);
				v1.Children.Add (new Frame {Content = box2, OutlineColor = Color.Black, Padding = new Thickness (1), VerticalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand});
				v1.Children.Add (LabelInBox);
				v1.Children.Add (LabelCurrentInfo);
				v1.Children.Add (new Frame{ Content = stack, Padding = new Thickness(1),VerticalOptions =  LayoutOptions.End, HorizontalOptions = LayoutOptions.FillAndExpand, OutlineColor = Color.Black});

				// StartPage is assembled last, from the controls built above; the constructor
				// makes it the MainPage afterwards.
				StartPage = new TStartPage();

				if (Device.OS == TargetPlatform.iOS) {
					if (StartPage != null)
						StartPage.Padding = new Thickness (0, 20, 0, 0);
				}

				StackLayout Page1 = new StackLayout ();
				Page1.Children.Add(new ScrollView{ Content = v1, Padding = new Thickness(7, 0), VerticalOptions = LayoutOptions.FillAndExpand});
				Page1.Children.Add (ad);
				Page1.VerticalOptions = LayoutOptions.FillAndExpand;
				Page1.HorizontalOptions = LayoutOptions.FillAndExpand;

				StartPage.Content = Page1;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shows the rate prompt when CurStats is 2 and saves while it is below 3; then, if online
		/// and not on first start, connects to the game service unless it is already connected or
		/// connecting.
		/// </summary>
		protected override async void OnStart()
		{
			try{
				try{
					if (AppProfile.FirstStart == false)
					{
						if (AppProfile.CurStats == 2)
							await StartPage.DisplayAlert(Lang.Attantion, Lang.RateApp, "Ок");
						if (AppProfile.CurStats < 3)
							await fileProc.SaveAppProfile(AppProfile);
					}
				}
				catch{
				}

				if (native.isOnline() == true)
				{
					// These returns leave OnStart entirely, so the SysArm check below is skipped
					// on first start and when the service is already connected or connecting.
					if (AppProfile.FirstStart == true)
						return;
					if (native.ServiceIsConnected() >= 1 || native.ServiceIsConnecting())
						return;
					if (Device.OS == TargetPlatform.iOS) {
						native.ConnectGames();
						// On iOS a previously logged-in user gets a second ConnectGames(true)
						// after 2 seconds.
						if (AppProfile.DisableGoogleGameService == false && AppProfile.GoogleSrvIsLogin) {
							await Task.Delay(2000);
							native.ConnectGames(true);
						}
					} else
						native.ConnectGames();
				}

				try{
					// With SysArm set, passing a fixed cut-off date closes the app through
					// Closing.
					if (SysArm)
					{
						DateTime ExpireDate = new DateTime(2016, 11, 25);
						if (DateTime.Now.Ticks > ExpireDate.Ticks)
							Closing();
					}
				}
				catch{
				}
			}
			catch{
			}
		}

		/// <summary>
		/// Shows the update warning and closes the app only after it is dismissed.
		/// </summary>
		public async void Closing()
		{
			try{
				await StartPage.DisplayAlert(Lang.Warning, Lang.NeedUpdateApk,"Ок");
				native.CloseApp();
			}
			catch{
			}
		}

		protected override void OnSleep()
		{
		}

		protected override void OnResume()
		{
		}

		/// <summary>
		/// Disarms the box and shows the scored-attempt count without changing CurrentTry; for
		/// example, CurrentTry 3 with 5 attempts shows "2/5".
		/// </summary>
		public static void PrepairNextTry()
		{
			try {
				InProgress = false;
				ReleaseLock = false;
				if (Device.OS == TargetPlatform.iOS) {
					boxIos.BackgroundColor = ColorForOff;
				} else
					box.BackgroundColor = ColorForOff;
				LabelInBox.Text = Lang.PressGrayUntilRed;
				string TryStringLab = (CurrentTry-1).ToString ();
				if (CurrentTry <= 0)
					TryStringLab = "0";
				TryRoundLabel.Text = TryStringLab + "/"+RoundsInOneTry.ToString ();
			} catch {
			}
		}

		/// <summary>
		/// Environment.TickCount milliseconds at which the cue appeared; during the random wait it
		/// lies in the future.
		/// </summary>
		public static long startedTime = 0;

		/// <summary>
		/// True from StartRound until PrepairNextTry or ResetRound; most tap handlers do nothing
		/// while it is set.
		/// </summary>
		static public bool InProgress = false;
		static public bool InProgressInApp = false;
		static public bool ReleaseLock = false;

		public static string FileNameOfAppConfig = "config.xml";

		/// <summary>
		/// Release time written by LongPressed just before FixRCl reads it.
		/// </summary>
		public static long FixTime = 0;

		/// <summary>
		/// Scores one attempt: a release at or before startedTime means the user let go before the
		/// cue, so the whole round is reset with a warning.
		/// </summary>
		public static async void FixRCl()
		{
			try{
				if (FixTime <= startedTime)
				{
					ResetRound();
					await StartPage.DisplayAlert(Lang.Warning,Lang.YouReleaseBeforeThatTime,"ОК");
					return;
				}
				LabelInBox.Text = Lang.PressGrayUntilRed;
				// Environment.TickCount counts milliseconds, but new TimeSpan(long) takes 100-ns
				// ticks, so TotalMilliseconds here is the raw difference divided by 10000;
				// multiplying by 10 leaves the value equal to milliseconds / 1000, i.e. seconds.
				// Example: a 250 ms hold gives 250 ticks, 0.025 ms, then 0.25 after the * 10;
				// rounding happens first, on the tiny value, with MathRoundParamTry digits.
				TimeSpan timeSpan = new TimeSpan(FixTime - startedTime);

				double Reaction = Math.Round(timeSpan.TotalMilliseconds,MathRoundParamTry);
				Reaction *= 10;

				// Readings of 0.001 to 0.002 are clamped to 0.001; at or above 2 × DeltaUni
				// (0.098) the full 0.049 is subtracted, so 0.25 becomes 0.201.
				if (Reaction >= 0.001 && Reaction <= 0.002)
					Reaction = 0.001;
				else
				{
					double Delta = DeltaUni;

					// Below 0.098 the delta works out to half the reading, so the result is
					// halved: 0.06 gives DeltaUnder2 0.038, Delta 0.030 and a result of 0.030,
					// which meets the 0.049 of the upper branch at 0.098.
					if (Reaction < DeltaUni*2)
					{
						double DeltaUnder2 = DeltaUni*2-Reaction;
						Delta = DeltaUni - (DeltaUnder2/2);
					}
				
					Reaction -= Delta;
				}

				// In sound mode a further 0.025 is taken off readings of 0.15 or more.
				if (Reaction >= 0.15 && AppProfile.IsSoundMode == true)
					Reaction -= 0.025;


				// Incremented before logging, so CurrentTry - 1 is the number of this attempt.
				CurrentTry++;
				CurrentReactionInRound += Reaction;

				if (LabelCurrentInfo.IsVisible == false)
					LabelCurrentInfo.IsVisible = true;
				if (!String.IsNullOrEmpty (LabelCurrentInfo.Text))
					LabelCurrentInfo.Text += "\r\n";
				else
					LabelCurrentInfo.Text = "";
				// Each entry ends with " ;", the separator ReviewTextOrintation splits on.
				LabelCurrentInfo.Text += Lang.Try + " №" + (CurrentTry-1).ToString () + " " + Lang.From + " " + RoundsInOneTry.ToString() + " : " + Reaction.ToString ("0.000") + " ("+App.GetResultStringFromScore(Reaction)+") ;";
				App.ReviewTextOrintation ();
				UserSt CurrentUser = AppProfile.listsUser [CurUser ()];
				// Only BestTry changes here, rounded to MathRoundParamTry digits.
				if (Reaction < CurrentUser.BestTry) {
					CurrentUser.BestTry = Reaction;
					CurrentUser.BestTry = Math.Round (CurrentUser.BestTry, MathRoundParamTry);
				}
				AppProfile.listsUser [CurUser ()] = CurrentUser;

				BestSt s = new BestSt();
				s.BestResult = Reaction;
				s.NameUser = App.NameUser.Text;
				int Indexfix = -1;
				// Same ordered insertion as the best-round table in FixResRound, applied to single
				// attempts.
				for (int i = AppProfile.listBestsTry.Count() - 1; i >= 0; i--) {
					if (AppProfile.listBestsTry[i].BestResult > s.BestResult)
						Indexfix = i;
				}
				if (AppProfile.listBestsTry.Count () < MaxLimitBestsTry && Indexfix == -1)
					AppProfile.listBestsTry.Add (s);
				else if (Indexfix != -1)
					AppProfile.listBestsTry.Insert (Indexfix, s);

				if (AppProfile.listBestsTry.Count () > MaxLimitBestsTry) {
					for (int i = MaxLimitBestsTry; i < AppProfile.listBestsTry.Count (); i++) {
						AppProfile.listBestsTry.RemoveAt (i);
					}
				}

				App.fileProc.SaveAppProfile (AppProfile).Wait (4000);
				if (AppProfile.DisableGoogleGameService == false) {
					if (native.ServiceIsConnected () <= 0 && native.ServiceIsConnecting () == false) {
						if (native.isOnline () && CancelGameService == false) {
							if (await StartPage.DisplayAlert (Lang.Attantion, Lang.ForSaveYourResultToGooglePlay, Lang.Yes,Lang.No)) {
								// Attempt scores are scaled by 1000, so 0.201 becomes 201, unlike
								// the 10000 used for round averages.
								native.ConnectGames(0,(long)(Reaction*1000),0);
							}
							else
								CancelGameService = true;
						}
					} else {
						
						if (AppProfile.IsSoundMode == true)
							native.SubmitScoreSoundAttempt ((long)(Reaction*1000));
						else
							native.SubmitScoreBTry ((long)(Reaction*1000));
					}
				}

				// FixResRound is not awaited; it runs its statistics update and blocking save
				// before its first await, and PrepairNextTry below then runs while its result
				// alert is still open.
				if (CurrentTry > RoundsInOneTry)
				{
					FixResRound();
				}
				PrepairNextTry();
			}
			catch
			{
				// Any failure while scoring discards the whole round.
				ResetRound();
			}
		}

		/// <summary>
		/// Rebuilds the attempt log: line breaks are removed, the text is split on ';' with one
		/// space trimmed on each side, and the entries are rejoined, one per line in portrait or
		/// two per line in landscape; for example, A, B and C in landscape become "A ; B ; \r\nC ;
		/// ".
		/// </summary>
		public static void ReviewTextOrintation()
		{
			try{
				if (StartPage == null)
					return;
				
				

				List<string> Strs = new List<string> ();
				string tmp_reviw = LabelCurrentInfo.Text.Replace ("\r\n","");
				int ind = 0;
				while (ind >= 0 && tmp_reviw.Length > 0) {
					ind = tmp_reviw.IndexOf (';');
					if (ind >= 0) {
						int IndexReal = ind;
						// Drops the space that precedes each ';', so entries do not end with a
						// trailing blank.
						if (ind > 0 && tmp_reviw [ind - 1] == ' ') {
							IndexReal = ind - 1;
						}
						string tmp_str = tmp_reviw.Substring (0, IndexReal);
						if (!String.IsNullOrEmpty (tmp_str)) {
							if (tmp_str [0] == ' ') {
								tmp_str = tmp_str.Substring (1);
								if (!String.IsNullOrEmpty (tmp_str))
									Strs.Add (tmp_str);
							} else
								Strs.Add (tmp_str);
						}

						// Cutting past the last ';' empties the text, which ends the loop; text
						// after the last ';' is discarded.
						if (ind + 1 >= tmp_reviw.Length) {
							tmp_reviw = "";
						} else {
							tmp_reviw = tmp_reviw.Remove (0, ind + 1);
						}
					}
				}
				LabelCurrentInfo.Text = "";

				if (TStartPage.OrientationPortait)
				{
					for(int i = 0; i < Strs.Count(); i++)
					{
						LabelCurrentInfo.Text += Strs[i]+" ;";
						if (i+1 != Strs.Count())
							LabelCurrentInfo.Text += "\r\n";
					}
				}
				else
				for(int i = 0; i < Strs.Count(); i++)
				{
						LabelCurrentInfo.Text += Strs[i]+" ; ";
						if (i > 0 && i % 2 == 1)
							LabelCurrentInfo.Text += "\r\n";
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Generation counter: every press, reset or cancel increments it, and StartRound compares
		/// it after its wait to detect that it has been superseded.
		/// </summary>
		static public long CurrentID = 1;
		/// <summary>
		/// Best-round and best-attempt tables keep 10 entries each; averages are rounded to 5
		/// digits and single attempts to 4.
		/// </summary>
		static public int MaxLimitBests = 10;
		static public int MaxLimitBestsTry = 10;
		static public int MathRoundParam = 5;
		static public int MathRoundParamTry = 4;

		static public Xamarin.Forms.Color Color_BackroundButtons = Color.FromRgb(77, 77, 77);

		static public Label TryRoundLabel;
		static public Label LabelCurrentInfo;
		static public CControls.FancyBox boxIos = null;
		static public MR.Gestures.BoxView box = null;

		/// <summary>
		/// Gates the change-user action sheet.
		/// </summary>
		static public bool FreeLicense = true;
		static public bool SLock = false;
		/// <summary>
		/// Enables the cut-off-date check in OnStart.
		/// </summary>
		static public bool SysArm = false;
		static public bool DevTest = false;
	}
}

/*
 * Holds the app's user-visible interface strings as public static fields on Lang and fills them
 * from one of two nested string packs, PackRU or PackEN. InitLang is the entry point. It picks a
 * pack by language code, calls InitLangRu or InitLangEng to copy each pack field into the Lang
 * field of the same name, and on iOS then calls a Set*LangSetForIos method that overwrites a few
 * fields with iOS wording. Until one of the init methods runs, every Lang field except Ok is an
 * empty string, so text built earlier comes out blank. Each method that assigns fields wraps its
 * work in an empty catch, so a failure leaves the fields partly filled and the caller is not told.
 */
using System.Linq;

namespace Reaction
{
    /// <summary>
    /// класс для переключения языков
    /// для добавления языков - необходимо завести класс "PackXX" XX-наимен-е яз.
    /// NB: далее для каждого класса должны быть установлены/созданы свойства языковых переменных, лежащих в разделе переменных данного класса!
    /// обяательно заполнить наименования языка для языкового меню в классе PackXX
    /// </summary>
    public class Lang
    {       
        /// <summary>
        /// Each field below starts as an empty string and keeps that value until InitLangRu or
        /// InitLangEng copies pack text into it. The fields are plain writable statics, so a
        /// language switch rewrites them in place. Text that other code has already read keeps the
        /// old wording until it reads the field again.
        /// </summary>
        public static string PressGrayUntilRed = "";
        public static string PressUntilRed = "";
        /// <summary>
        /// The ten Res* labels form a rating scale whose pack values run from slowest ("Terribly"
        /// in English) to fastest ("On the verge of a possible"). Both init methods copy them one
        /// to one by name, so a new level needs a field here, a field in both packs and an
        /// assignment in both init methods.
        /// </summary>
        public static string ResVerySlow = "";
        public static string ResSlow="";
        public static string ResNotFast = "";
        public static string ResNorm = "";
        public static string ResNotBad = "";
        public static string ResFast = "";
        public static string ResVeryFast = "";
        public static string ResFulminantly = "";
        public static string ResIdeally = "";
        public static string ResVergeOfPossible = "";        
        /// <summary>
        /// The ResInfo* fields mirror the ten Res* levels with separate wording, and the two sets
        /// are not interchangeable. In PackEN, for example, ResVerySlow is "Terribly" while
        /// ResInfoVerySlow is "Very slow", and ResNotFast is "Not fast" while ResInfoNotFast is
        /// "Below average".
        /// </summary>
        public static string ResInfoVerySlow = "";
        public static string ResInfoSlow = "";
        public static string ResInfoNotFast = "";
        public static string ResInfoNorm = "";
        public static string ResInfoNotBad = "";
        public static string ResInfoFast = "";
        public static string ResInfoVeryFast = "";
        public static string ResInfoFulminantly = "";
        public static string ResInfoIdeally = "";
        public static string ResInfoVergeOfPossible = "";
        /// <summary>
        /// Identifiers such as Insturction and InsturctionTxt are spelled the same way here, in
        /// both packs and in both init methods. The init methods pair fields by these exact
        /// identifiers, so renaming a field on only one side stops the build.
        /// </summary>
        public static string ClassifyRes = "";
        public static string Insturction = "";
        public static string InsturctionTxt = "";
        public static string More = "";
        public static string Help = "";
        /// <summary>
        /// NewAward is declared here, but each init method assigns it near its end rather than in
        /// declaration order. The assignments do not depend on each other, so their order inside a
        /// method changes nothing. The only order that matters is that the iOS overrides run after
        /// the pack copy.
        /// </summary>
        public static string NewAward = "";     
        public static string RateReactionAthletes = "";
        public static string RateReactionAthletesTxt = "";
        /// <summary>
        /// FinalValue, YourReactionInRound, Milliseconds, Midle, BestReaction and MidleReaction
        /// label round results. Milliseconds is a lowercase unit word in both packs ("milliseconds"
        /// / "миллисекунд"), so it fits after a number rather than at the start of a sentence.
        /// </summary>
        public static string FinalValue = "";
        public static string YourReactionInRound = "";
        public static string Milliseconds = "";
        public static string Midle = "";
        public static string BestReaction = "";
        public static string MidleReaction = "";
        /// <summary>
        /// Attantion, Yes, No, Cancel and Error are short dialog captions and button labels. Yes,
        /// No and Cancel come from the packs, unlike Ok further down, which neither init method
        /// assigns.
        /// </summary>
        public static string Attantion = "";
        public static string Yes = "";
        public static string No = "";
        public static string Cancel = "";
        public static string Error = "";      
        /// <summary>
        /// ForSaveYourResultToGooglePlay ends in a question in both packs ("Log in google play
        /// games?"), so it pairs with the Yes/No captions above rather than with Ok.
        /// </summary>
        public static string ForSaveYourResultToGooglePlay = "";
        public static string YouReleaseBeforeThatTime = "";
        public static string Warning = "";
        /// <summary>
        /// Try and From hold single words, "Attempt" and "of" in English, "Попытка" and "Из" in
        /// Russian. Neither carries surrounding spaces, so any counter built from them must add its
        /// own. For example, Try + " 3 " + From + " 5" reads "Attempt 3 of 5".
        /// </summary>
        public static string Try = "";
        public static string From = "";        
        public static string Continue = "";
        /// <summary>
        /// On iOS, InitLang replaces WelcomeText after the pack copy. The replacement names Apple
        /// Game Center for online sign-in and Google as an alternative. On other platforms the pack
        /// text, which names only the Google service, stays in place.
        /// </summary>
        public static string WelcomeText = "";
        public static string CurrentRoundNotFinished = "";
        public static string SelectUser = "";
        public static string UserChangedOk = "";
        public static string Success = "";
        /// <summary>
        /// GoogleAccNotConnected and AppleAccNotConnected are both filled on every platform. Each
        /// init method copies both from the pack whatever Device.OS reports.
        /// </summary>
        public static string GoogleAccNotConnected = "";
        public static string AppleAccNotConnected = "";
        public static string RateApp = "";
        /// <summary>
        /// AddUser through ThatUserExist are the prompts and errors for creating a local user. The
        /// length limit of 14 appears only as text inside LimitLengthUserName in each pack, so
        /// changing the allowed length also means editing that wording in both packs.
        /// </summary>
        public static string AddUser = "";
        public static string EnterName = "";
        public static string EnterNameForNewUser = "";
        public static string AddUserInfoText = "";
        public static string YouDoesntEnterNameUser = "";
        public static string LimitLengthUserName = "";
        public static string ThatUserExist = "";
        public static string UserAddedOk = "";
        /// <summary>
        /// In both packs YouHaveLimitTo ends with a space and LimitUsersTryGiveMore begins with
        /// one, so a count placed between them forms one sentence. For example, "You have reached
        /// the limit on " + "10" + " users. To expand..." reads cleanly.
        /// </summary>
        public static string YouHaveLimitTo = "";
        public static string LimitUsersTryGiveMore = "";
        public static string CreateNewUser = "";
        public static string ChangeActiveUser = "";
        public static string HaveLimit = "";
        public static string CantExtendLimits = "";
        /// <summary>
        /// DeleteUser, DeletingUser, ErrorDeleteting, AskBeforeDeleteUser and DeleteUserOk cover
        /// removing a local user. ErrorDeleteting's text says the active user cannot be removed. In
        /// English, AskBeforeDeleteUser ends with a space, so a user name can be appended directly.
        /// </summary>
        public static string DeleteUser = "";
        public static string DeletingUser = "";
        public static string ErrorDeleteting = "";
        public static string AskBeforeDeleteUser ="";
        public static string DeleteUserOk = "";
        public static string ManageLocalUsers = "";
        public static string LocalUsers = "";
        /// <summary>
        /// AdOff through GetPremiumAcc_DESC describe paid features. GetPremiumAcc_DESC is one of
        /// the five fields the iOS override methods replace after the pack copy, so on iOS its text
        /// differs from the pack text.
        /// </summary>
        public static string AdOff = "";
        public static string LimitExtandTo100 = "";
        public static string YouArePremium = "";
        public static string PayFunctions = "";
        public static string DoAddOff = "";
        public static string DoExtendTo100Users = "";
        public static string GetPremiumAcc = "";
        public static string AdOff_DESC = "";
        public static string LimitExtand_DESC = "";
        public static string GetPremiumAcc_DESC = "";
        /// <summary>
        /// ErrorPay1 to ErrorPay4 appear in the same order in both packs: unknown purchase error,
        /// already purchased, no internet access, internal or server error. Only the number links a
        /// message to its cause, so keep this order when editing either pack.
        /// </summary>
        public static string ErrorPay1 = "";
        public static string ErrorPay2 = "";
        public static string ErrorPay3 = "";
        public static string ErrorPay4 = "";
        /// <summary>
        /// Statistic, LocalStatistic and OnlineStatistic are section titles. OnlineStatistic sits
        /// alongside the Google service texts that follow.
        /// </summary>
        public static string Statistic = "";
        public static string LocalStatistic = "";
        public static string OnlineStatistic = "";    
        /// <summary>
        /// Info and Information are separate fields, but both packs give them the same text
        /// ("Information" / "Информация"). Either can be changed without affecting the other.
        /// </summary>
        public static string DoYouWantToExit = "";
        public static string Info = "";
        /// <summary>
        /// The DoDisable/DoEnable, Disabling/Enabling and DoYouWant* fields are the labels, titles
        /// and confirmation questions for turning the Google games service off or on. The two
        /// DoYouWant* texts end with a question and pair with Yes/No.
        /// </summary>
        public static string DoDisableGoogleService= "";
        public static string DoEnableGoogleService = "";
        public static string DisablingGoogleService = "";
        public static string EnablingGoogleService = "";
        public static string DoYouWantDisableGoogleService = "";
        public static string DoYouWantEnableGoogleService = "";
        /// <summary>
        /// ProffesionalMode and StandardMode name the two play modes. Their explanation text, with
        /// 15 attempts per round in professional mode against 5 in standard mode, lives in
        /// ThisFunctionOnlyInPremiumProMode and the DoYouWantSwitchTo* fields, so a change to the
        /// attempt counts means editing all three in both packs.
        /// </summary>
        public static string ProffesionalMode = "";
        public static string StandardMode = "";
        public static string Information = "";
        public static string ThisFunctionOnlyInPremiumProMode = "";
        public static string DoYouWantSwitchToProMode = "";
        public static string DoYouWantSwitchToStandardMode = "";
        /// <summary>
        /// SwithingMode, Swith and ModeChangedOk are the title, button and confirmation for a mode
        /// change. These identifiers must stay exactly as spelled to keep matching the pack fields.
        /// </summary>
        public static string SwithingMode = "";
        public static string Swith = "";
        public static string ModeChangedOk = "";
        /// <summary>
        /// ChangeStyle, SwitchStyle, Theme1 and Theme2 cover choosing a design.
        /// ThisFunctionOnlyInPremium is the general premium-only notice, and the professional-mode
        /// notice is a separate, longer field.
        /// </summary>
        public static string ChangeStyle = "";
        public static string SwitchStyle = "";
        public static string ThisFunctionOnlyInPremium = "";
        public static string Theme1 = "";
        public static string Theme2 = "";
        /// <summary>
        /// LangaugeApp labels the language setting, and Settings the settings section. The choice
        /// itself uses Russian and English further down.
        /// </summary>
        public static string LangaugeApp = "";
        public static string Settings = "";
        /// <summary>
        /// ErrorGetProduct, ProductGetOk, ErrorInPayProduct and ErrorInConfirmProduct are
        /// purchase-flow messages, separate from the numbered ErrorPay* set above.
        /// </summary>
        public static string ErrorGetProduct = "";
        public static string ProductGetOk = "";
        public static string ErrorInPayProduct = "";
        public static string ErrorInConfirmProduct = "";
        public static string ErrorConnectToGoogleService = "";
        /// <summary>
        /// Back and Menu are navigation labels. ConnectToGoogleService through
        /// SettingsGoogleService cover account sign-in. GoogleAcc and IosAcc end with a colon in
        /// both packs, so an account name can follow after a space.
        /// </summary>
        public static string Back = "";
        public static string Menu = "";
        public static string ConnectToGoogleService = "";
        public static string GoogleAcc = "";
        public static string IosAcc = "";
        public static string AuthGoogleService = "";
        public static string AuthImpossibleGSIsDisabled = "";
        public static string SettingsGoogleService = "";
        /// <summary>
        /// There are five leaderboard titles: reaction, attempt, professional, sound attempt and
        /// sound reaction. Each init method assigns them in a slightly different order, which has
        /// no effect because the assignments are independent.
        /// </summary>
        public static string LeaderboardReact = "";
        public static string ForViewLeaderboardNeedAuth = "";
        public static string LeaderboardTry = "";
        public static string LeaderboardSoundTry = "";
        public static string LeaderboardSound = "";
        public static string LeaderboardPro = "";
        public static string ForViewLeaderboardProNeedAuth = "";
        public static string Achievements = "";
        public static string ForViewAchievementsNeedAuth = "";
        /// <summary>
        /// Top ends with a space, and LocalTopsReact and LocalTopsTry begin with one and contain a
        /// line break. For example, "Top " + "10" + " of local top\r\n&lt;&lt; 'best reaction'
        /// &gt;&gt;." gives a two-line heading.
        /// </summary>
        public static string TopIsEmpty = "";
        public static string Top = "";
        public static string LocalTopsReact = "";
        public static string LocalTopsTry = "";
        /// <summary>
        /// Name, DetailStatistic, BestTry and CountRounds label a local user's detailed statistics.
        /// StatisticLocalUser, Top10React and Top10Try are among the five fields the iOS override
        /// methods replace with shorter titles.
        /// </summary>
        public static string Name = "";
        public static string DetailStatistic = "";
        public static string BestTry = "";
        public static string CountRounds = "";
        public static string StatisticLocalUser = "";
        public static string Top10React = "";
        public static string Top10Try = "";
        /// <summary>
        /// Russian and English are the names shown in the language menu. Each pack writes both
        /// names in its own language, so the menu entries change wording when the language changes.
        /// AskBeforeChangeLanguage says the program restarts to apply the change.
        /// </summary>
        public static string AskBeforeChangeLanguage = "";
        public static string Russian = "";
        public static string English = "";
        /// <summary>
        /// _From and _To are single range words ("From"/"To", "От"/"До") with no surrounding
        /// spaces. They are separate from the lowercase From used in attempt counters.
        /// </summary>
        public static string _From = "";
        public static string _To = "";
        /// <summary>
        /// NeedUpdateApk, RestoreInApp and SubscriptionIsAlreadyBought are filled by the init
        /// methods from literal strings rather than from the packs. The literals currently match
        /// each pack's const of the same name, but an edit to the pack constant only reaches this
        /// field if the literal in the init method is changed too.
        /// </summary>
        public static string NeedUpdateApk="";
        /// <summary>
        /// IosInfoMsgToConnectGoogleGames, AuthGoogleServiceForIos and AuthAppleServiceForIos are
        /// copied from the packs on every platform. Only the five fields in the Set*LangSetForIos
        /// methods depend on the platform check.
        /// </summary>
        public static string IosInfoMsgToConnectGoogleGames = "";
        public static string RestoreInApp = "";
        public static string ChangeViewSettings = "";
        public static string AuthGoogleServiceForIos = "";
        public static string DoYouWantLogInGoogle = "";
        public static string AuthAppleService = "";
        public static string AuthAppleServiceForIos = "";
        /// <summary>
        /// PrivacyPolicyFullDescription is an empty string in both packs, so it stays empty after
        /// either init method. PrivacyPolicy and ByContinuingYouAgreeWithThePrivacyPolicy hold the
        /// title and the agreement sentence.
        /// </summary>
        public static string PrivacyPolicy = "";
        public static string PrivacyPolicyFullDescription = "";
        public static string ByContinuingYouAgreeWithThePrivacyPolicy = "";
        /// <summary>
        /// Ok is the only field with a non-empty initial value, and neither init method assigns it.
        /// It therefore reads "Ok" in both languages unless other code sets it.
        /// </summary>
        public static string Ok = "Ok";
        public static string SubscriptionIsAlreadyBought = "";
        /// <summary>
        /// The sound-mode fields and ChangeTo are filled by the init methods from literals that
        /// repeat the pack constants of the same names. A wording change has to be made in the init
        /// method, not only in the pack.
        /// </summary>
        public static string DoYouWantSwitchToSoundMode = "";
        public static string SoundMode = "";
        public static string SoundModeIsAvailableInPremium = "";
        public static string SoundModeIsLower100 = "";
        /// <summary>
        /// ChangeTo ends with a space in both languages, so a mode name can follow it directly. For
        /// example, ChangeTo + SoundMode gives "Change to Sound mode" in English.
        /// </summary>
        public static string ChangeTo = "";

        /// <summary>
        /// The constructor does nothing. Every member of Lang is static, so an instance carries no
        /// state and all use goes through the class itself.
        /// </summary>
        public Lang()
        { 
        }

        /// <summary>
        /// Зарузка языка RU
        /// </summary>
        public static void InitLangRu()
        {
            // Copies the Russian texts into the Lang fields, one assignment per field. The empty
            // catch makes any exception end the copy early without notice. Fields assigned before
            // the failure then hold Russian text, and later fields keep their previous values:
            // empty strings on a first load, or the prior language after a switch. It applies no
            // iOS wording; InitLang does that afterwards.
            try
            {
                // Each assignment copies a string reference. Strings are immutable and the PackRU
                // fields are writable, so a later change to a PackRU field does not reach Lang
                // until this method runs again.
                PressGrayUntilRed = PackRU.PressGrayUntilRed;
                PressUntilRed = PackRU.PressUntilRed;
                ResVerySlow = PackRU.ResVerySlow;
                ResSlow = PackRU.ResSlow;
                ResNotFast = PackRU.ResNotFast;
                ResNorm = PackRU.ResNorm;
                ResNotBad = PackRU.ResNotBad;
                ResFast = PackRU.ResFast;
                ResVeryFast = PackRU.ResVeryFast;
                ResFulminantly = PackRU.ResFulminantly;
                ResIdeally = PackRU.ResIdeally;
                ResVergeOfPossible = PackRU.ResVergeOfPossible;
                ResInfoVerySlow = PackRU.ResInfoVerySlow;
                ResInfoSlow = PackRU.ResInfoSlow;
                ResInfoNotFast = PackRU.ResInfoNotFast;
                ResInfoNorm = PackRU.ResInfoNorm;
                ResInfoNotBad = PackRU.ResInfoNotBad;
                ResInfoFast = PackRU.ResInfoFast;
                ResInfoVeryFast = PackRU.ResInfoVeryFast;
                ResInfoFulminantly = PackRU.ResInfoFulminantly;
                ResInfoIdeally = PackRU.ResInfoIdeally;
                ResInfoVergeOfPossible = PackRU.ResInfoVergeOfPossible;
                // The help-screen texts follow. Help and More are short labels, while
                // InsturctionTxt and RateReactionAthletesTxt are long multi-line texts shown as
                // they are.
                ClassifyRes = PackRU.ClassifyRes;
                Insturction = PackRU.Insturction;
                InsturctionTxt = PackRU.InsturctionTxt;
                More = PackRU.More;
                Help = PackRU.Help;                
                RateReactionAthletes = PackRU.RateReactionAthletes;
                RateReactionAthletesTxt = PackRU.RateReactionAthletesTxt;
                FinalValue = PackRU.FinalValue;
                YourReactionInRound = PackRU.YourReactionInRound;
                Milliseconds = PackRU.Milliseconds;
                Midle = PackRU.Midle;
                BestReaction = PackRU.BestReaction;
                MidleReaction = PackRU.MidleReaction;
                Attantion = PackRU.Attantion;
                Yes = PackRU.Yes;
                No = PackRU.No;
                Cancel = PackRU.Cancel;
                Error = PackRU.Error;                
                ForSaveYourResultToGooglePlay = PackRU.ForSaveYourResultToGooglePlay;
                YouReleaseBeforeThatTime = PackRU.YouReleaseBeforeThatTime;
                Warning = PackRU.Warning;
                Try = PackRU.Try;
                From = PackRU.From;
                Continue = PackRU.Continue;
                WelcomeText = PackRU.WelcomeText;
                CurrentRoundNotFinished = PackRU.CurrentRoundNotFinished;
                SelectUser = PackRU.SelectUser;
                UserChangedOk = PackRU.UserChangedOk;
                Success = PackRU.Success;
                GoogleAccNotConnected = PackRU.GoogleAccNotConnected;
                // The local-user block is copied in the same order as its declarations. Any field
                // added to Lang must also get a line here and in InitLangEng; otherwise, after
                // switching language, it keeps the other language's text.
                AddUser = PackRU.AddUser;
                EnterName = PackRU.EnterName;
                EnterNameForNewUser = PackRU.EnterNameForNewUser;
                AddUserInfoText = PackRU.AddUserInfoText;
                YouDoesntEnterNameUser = PackRU.YouDoesntEnterNameUser;
                LimitLengthUserName = PackRU.LimitLengthUserName;
                ThatUserExist = PackRU.ThatUserExist;
                UserAddedOk = PackRU.UserAddedOk;
                YouHaveLimitTo = PackRU.YouHaveLimitTo;
                LimitUsersTryGiveMore = PackRU.LimitUsersTryGiveMore;
                CreateNewUser = PackRU.CreateNewUser;
                ChangeActiveUser = PackRU.ChangeActiveUser;
                HaveLimit = PackRU.HaveLimit;
                CantExtendLimits = PackRU.CantExtendLimits;
                DeleteUser = PackRU.DeleteUser;
                DeletingUser = PackRU.DeletingUser;
                ErrorDeleteting = PackRU.ErrorDeleteting;
                AskBeforeDeleteUser = PackRU.AskBeforeDeleteUser;
                DeleteUserOk = PackRU.DeleteUserOk;
                ManageLocalUsers = PackRU.ManageLocalUsers;
                LocalUsers = PackRU.LocalUsers;
                // The purchase and premium texts are assigned here. On iOS, GetPremiumAcc_DESC is
                // replaced again by SetRuLangSetForIos right after this method returns.
                AdOff = PackRU.AdOff;
                LimitExtandTo100 = PackRU.LimitExtandTo100;
                YouArePremium = PackRU.YouArePremium;
                PayFunctions = PackRU.PayFunctions;
                DoAddOff = PackRU.DoAddOff;
                DoExtendTo100Users = PackRU.DoExtendTo100Users;
                GetPremiumAcc = PackRU.GetPremiumAcc;
                AdOff_DESC = PackRU.AdOff_DESC;
                LimitExtand_DESC = PackRU.LimitExtand_DESC;
                GetPremiumAcc_DESC = PackRU.GetPremiumAcc_DESC;
                // The numbered payment errors are copied in order, and each number pairs with the
                // same-numbered pack field.
                ErrorPay1 = PackRU.ErrorPay1;
                ErrorPay2 = PackRU.ErrorPay2;
                ErrorPay3 = PackRU.ErrorPay3;
                ErrorPay4 = PackRU.ErrorPay4;
                Statistic = PackRU.Statistic;
                LocalStatistic = PackRU.LocalStatistic;
                OnlineStatistic = PackRU.OnlineStatistic;
                DoYouWantToExit = PackRU.DoYouWantToExit;
                DoDisableGoogleService = PackRU.DoDisableGoogleService;
                DoEnableGoogleService = PackRU.DoEnableGoogleService;
                DisablingGoogleService = PackRU.DisablingGoogleService;
                Info = PackRU.Info;
                EnablingGoogleService = PackRU.EnablingGoogleService;
                DoYouWantDisableGoogleService = PackRU.DoYouWantDisableGoogleService;
                DoYouWantEnableGoogleService = PackRU.DoYouWantEnableGoogleService;
                // The mode, style and settings texts follow. These values come straight from the
                // pack with no platform override.
                ProffesionalMode = PackRU.ProffesionalMode;
                StandardMode = PackRU.StandardMode;
                Information = PackRU.Information;
                ThisFunctionOnlyInPremiumProMode = PackRU.ThisFunctionOnlyInPremiumProMode;
                DoYouWantSwitchToProMode = PackRU.DoYouWantSwitchToProMode;
                DoYouWantSwitchToStandardMode = PackRU.DoYouWantSwitchToStandardMode;
                SwithingMode = PackRU.SwithingMode;
                Swith = PackRU.Swith;
                ModeChangedOk = PackRU.ModeChangedOk;
                ChangeStyle = PackRU.ChangeStyle;
                SwitchStyle = PackRU.SwitchStyle;
                ThisFunctionOnlyInPremium = PackRU.ThisFunctionOnlyInPremium;
                Theme1 = PackRU.Theme1;
                Theme2 = PackRU.Theme2;
                LangaugeApp = PackRU.LangaugeApp;
                Settings = PackRU.Settings;
                ErrorGetProduct = PackRU.ErrorGetProduct;
                ProductGetOk = PackRU.ProductGetOk;
                ErrorInPayProduct = PackRU.ErrorInPayProduct;
                ErrorInConfirmProduct = PackRU.ErrorInConfirmProduct;
                ErrorConnectToGoogleService = PackRU.ErrorConnectToGoogleService;
                Back = PackRU.Back;
                Menu = PackRU.Menu;
                ConnectToGoogleService = PackRU.ConnectToGoogleService;
                GoogleAcc = PackRU.GoogleAcc;
                AuthGoogleService = PackRU.AuthGoogleService;
                AuthImpossibleGSIsDisabled = PackRU.AuthImpossibleGSIsDisabled;
                SettingsGoogleService = PackRU.SettingsGoogleService;
                // The leaderboard titles are assigned in an order that differs from InitLangEng.
                // Each assignment is independent, so the final state is the same.
                LeaderboardReact = PackRU.LeaderboardReact;
                ForViewLeaderboardNeedAuth = PackRU.ForViewLeaderboardNeedAuth;
                LeaderboardTry = PackRU.LeaderboardTry;
                LeaderboardPro = PackRU.LeaderboardPro;
                LeaderboardSoundTry = PackRU.LeaderboardSoundTry;
                LeaderboardSound = PackRU.LeaderboardSound;
                ForViewLeaderboardProNeedAuth = PackRU.ForViewLeaderboardProNeedAuth;
                Achievements = PackRU.Achievements;
                ForViewAchievementsNeedAuth = PackRU.ForViewAchievementsNeedAuth;
                TopIsEmpty = PackRU.TopIsEmpty;
                Top = PackRU.Top;
                LocalTopsReact = PackRU.LocalTopsReact;
                LocalTopsTry = PackRU.LocalTopsTry;
                Name = PackRU.Name;
                DetailStatistic = PackRU.DetailStatistic;
                BestTry = PackRU.BestTry;
                CountRounds = PackRU.CountRounds;
                StatisticLocalUser = PackRU.StatisticLocalUser;
                Top10React = PackRU.Top10React;
                Top10Try = PackRU.Top10Try;
                // The language names are set from the Russian pack, so the menu shows "Русский"
                // and "Английский" while Russian is active.
                AskBeforeChangeLanguage = PackRU.AskBeforeChangeLanguage;
                Russian = PackRU.Russian;
                English = PackRU.English;
                _From = PackRU._From;
                _To = PackRU._To;
                // Assigned from a literal rather than PackRU.NeedUpdateApk. The text matches the
                // pack constant now, but the two are edited separately.
                NeedUpdateApk = "Данная версия программы сильно устарела и будет закрыта в целях безопасности.\r\nСкачайте обновленный дистрибутив с GooglePlay.";
                IosInfoMsgToConnectGoogleGames = PackRU.IosInfoMsgToConnectGoogleGames;
                // RestoreInApp is also a literal here, and the same wording exists as the const
                // PackRU.RestoreInApp.
                RestoreInApp = "Восстановить встроенные покупки";
                AuthGoogleServiceForIos = PackRU.AuthGoogleServiceForIos;
                ChangeViewSettings = PackRU.ChangeViewSettings;
                // The iOS-related fields IosAcc, AppleAccNotConnected and the Apple sign-in texts
                // are filled on every platform, not only on iOS.
                IosAcc = PackRU.IosAcc;
                AppleAccNotConnected = PackRU.AppleAccNotConnected;
                DoYouWantLogInGoogle = PackRU.DoYouWantLogInGoogle;
                AuthAppleService = PackRU.AuthAppleService;
                AuthAppleServiceForIos = PackRU.AuthAppleServiceForIos;
                NewAward = PackRU.NewAward;
                RateApp = PackRU.RateApp;
                PrivacyPolicy = PackRU.PrivacyPolicy;
                PrivacyPolicyFullDescription = PackRU.PrivacyPolicyFullDescription;
                // SubscriptionIsAlreadyBought comes from a literal that repeats
                // PackRU.SubscriptionIsAlreadyBought.
                SubscriptionIsAlreadyBought = "Этот продукт уже куплен";
                ByContinuingYouAgreeWithThePrivacyPolicy = PackRU.ByContinuingYouAgreeWithThePrivacyPolicy;
                // The sound-mode assignments from here to the end of the try block all use
                // literals matching the PackRU constants of the same names. Line breaks inside
                // them use \r\n, so the dialogs show the paragraphs as written.
                DoYouWantSwitchToSoundMode = "Вы хотите переключиться на режим реакции на слух? (текущий раунд будет сброшен)\r\n\r\nВ этом режиме в каждом раунде 10 попыток вместо 5.\r\nИграя в этом режиме вы должны реагировать на звук вместо изменения цвета.\r\nВ этом режиме реакция обычно ниже на 0.07 секунды";
                SoundModeIsAvailableInPremium = "Режим реакции на слух доступен только в премиум.\r\n\r\nВ этом режиме в каждом раунде 10 попыток вместо 5.\r\nИграя в этом режиме вы должны реагировать на звук вместо изменения цвета.\r\nРежим реакции на слух имеет свой список лидеров.";
                SoundModeIsLower100 = "В режиме реакции на слух - реакция обычно дольше примерно на ~0.075 секунды";
                ChangeTo = "Переключить в ";
                SoundMode = "Режим реакции на слух";
            }
            catch { }
        }

        /// <summary>
        /// Зарузка языка ENG
        /// </summary>
        public static void InitLangEng()
        {
            // Mirrors InitLangRu against PackEN and fills the same set of fields with the same
            // literal-string exceptions. It also leaves Ok untouched and applies no iOS wording.
            // The empty catch has the same effect: a failure part-way leaves earlier fields in
            // English and later ones in their previous language.
            try
            {
                // References are copied from PackEN. A later change to a PackEN field reaches Lang
                // only after this method runs again.
                PressGrayUntilRed = PackEN.PressGrayUntilRed;
                PressUntilRed = PackEN.PressUntilRed;
                ResVerySlow = PackEN.ResVerySlow;
                ResSlow = PackEN.ResSlow;
                ResNotFast = PackEN.ResNotFast;
                ResNorm = PackEN.ResNorm;
                ResNotBad = PackEN.ResNotBad;
                ResFast = PackEN.ResFast;
                ResVeryFast = PackEN.ResVeryFast;
                ResFulminantly = PackEN.ResFulminantly;
                ResIdeally = PackEN.ResIdeally;
                ResVergeOfPossible = PackEN.ResVergeOfPossible;
                ResInfoVerySlow = PackEN.ResInfoVerySlow;
                ResInfoSlow = PackEN.ResInfoSlow;
                ResInfoNotFast = PackEN.ResInfoNotFast;
                ResInfoNorm = PackEN.ResInfoNorm;
                ResInfoNotBad = PackEN.ResInfoNotBad;
                ResInfoFast = PackEN.ResInfoFast;
                ResInfoVeryFast = PackEN.ResInfoVeryFast;
                ResInfoFulminantly = PackEN.ResInfoFulminantly;
                ResInfoIdeally = PackEN.ResInfoIdeally;
                ResInfoVergeOfPossible = PackEN.ResInfoVergeOfPossible;
                // The help-screen block is copied from the English pack in the same order as in
                // InitLangRu.
                ClassifyRes = PackEN.ClassifyRes;
                Insturction = PackEN.Insturction;
                InsturctionTxt = PackEN.InsturctionTxt;
                More = PackEN.More;
                Help = PackEN.Help;                
                RateReactionAthletes = PackEN.RateReactionAthletes;
                RateReactionAthletesTxt = PackEN.RateReactionAthletesTxt;
                FinalValue = PackEN.FinalValue;
                YourReactionInRound = PackEN.YourReactionInRound;
                Milliseconds = PackEN.Milliseconds;
                Midle = PackEN.Midle;
                BestReaction = PackEN.BestReaction;
                MidleReaction = PackEN.MidleReaction;
                Attantion = PackEN.Attantion;
                Yes = PackEN.Yes;
                No = PackEN.No;
                Cancel = PackEN.Cancel;
                Error = PackEN.Error;                
                // ForSaveYourResultToGooglePlay ends in a question and pairs with the Yes and No
                // captions copied just above.
                ForSaveYourResultToGooglePlay = PackEN.ForSaveYourResultToGooglePlay;
                YouReleaseBeforeThatTime = PackEN.YouReleaseBeforeThatTime;
                Warning = PackEN.Warning;
                Try = PackEN.Try;
                From = PackEN.From;
                Continue = PackEN.Continue;
                WelcomeText = PackEN.WelcomeText;
                CurrentRoundNotFinished = PackEN.CurrentRoundNotFinished;
                SelectUser = PackEN.SelectUser;
                UserChangedOk = PackEN.UserChangedOk;
                Success = PackEN.Success;
                GoogleAccNotConnected = PackEN.GoogleAccNotConnected;
                // The local-user block follows. Each Lang field needs its line here as well as in
                // InitLangRu, or it keeps Russian text after a switch to English.
                AddUser = PackEN.AddUser;
                EnterName = PackEN.EnterName;
                EnterNameForNewUser = PackEN.EnterNameForNewUser;
                AddUserInfoText = PackEN.AddUserInfoText;
                YouDoesntEnterNameUser = PackEN.YouDoesntEnterNameUser;
                LimitLengthUserName = PackEN.LimitLengthUserName;
                ThatUserExist = PackEN.ThatUserExist;
                UserAddedOk = PackEN.UserAddedOk;
                YouHaveLimitTo = PackEN.YouHaveLimitTo;
                LimitUsersTryGiveMore = PackEN.LimitUsersTryGiveMore;
                CreateNewUser = PackEN.CreateNewUser;
                ChangeActiveUser = PackEN.ChangeActiveUser;
                HaveLimit = PackEN.HaveLimit;
                CantExtendLimits = PackEN.CantExtendLimits;
                DeleteUser = PackEN.DeleteUser;
                DeletingUser = PackEN.DeletingUser;
                ErrorDeleteting = PackEN.ErrorDeleteting;
                AskBeforeDeleteUser = PackEN.AskBeforeDeleteUser;
                DeleteUserOk = PackEN.DeleteUserOk;
                ManageLocalUsers = PackEN.ManageLocalUsers;
                LocalUsers = PackEN.LocalUsers;
                AdOff = PackEN.AdOff;
                LimitExtandTo100 = PackEN.LimitExtandTo100;
                YouArePremium = PackEN.YouArePremium;
                PayFunctions = PackEN.PayFunctions;
                DoAddOff = PackEN.DoAddOff;
                DoExtendTo100Users = PackEN.DoExtendTo100Users;
                GetPremiumAcc = PackEN.GetPremiumAcc;
                AdOff_DESC = PackEN.AdOff_DESC;
                LimitExtand_DESC = PackEN.LimitExtand_DESC;
                GetPremiumAcc_DESC = PackEN.GetPremiumAcc_DESC;
                // The ErrorPay* numbering matches the Russian block, so code that picks one by
                // number gets the same meaning in both languages.
                ErrorPay1 = PackEN.ErrorPay1;
                ErrorPay2 = PackEN.ErrorPay2;
                ErrorPay3 = PackEN.ErrorPay3;
                ErrorPay4 = PackEN.ErrorPay4;
                Statistic = PackEN.Statistic;
                LocalStatistic = PackEN.LocalStatistic;
                OnlineStatistic = PackEN.OnlineStatistic;
                DoYouWantToExit = PackEN.DoYouWantToExit;
                DoDisableGoogleService = PackEN.DoDisableGoogleService;
                DoEnableGoogleService = PackEN.DoEnableGoogleService;
                DisablingGoogleService = PackEN.DisablingGoogleService;
                Info = PackEN.Info;
                EnablingGoogleService = PackEN.EnablingGoogleService;
                DoYouWantDisableGoogleService = PackEN.DoYouWantDisableGoogleService;
                DoYouWantEnableGoogleService = PackEN.DoYouWantEnableGoogleService;
                ProffesionalMode = PackEN.ProffesionalMode;
                StandardMode = PackEN.StandardMode;
                Information = PackEN.Information;
                ThisFunctionOnlyInPremiumProMode = PackEN.ThisFunctionOnlyInPremiumProMode;
                DoYouWantSwitchToProMode = PackEN.DoYouWantSwitchToProMode;
                DoYouWantSwitchToStandardMode = PackEN.DoYouWantSwitchToStandardMode;
                SwithingMode = PackEN.SwithingMode;
                Swith = PackEN.Swith;
                ModeChangedOk = PackEN.ModeChangedOk;
                ChangeStyle = PackEN.ChangeStyle;
                SwitchStyle = PackEN.SwitchStyle;
                ThisFunctionOnlyInPremium = PackEN.ThisFunctionOnlyInPremium;
                Theme1 = PackEN.Theme1;
                Theme2 = PackEN.Theme2;
                LangaugeApp = PackEN.LangaugeApp;
                Settings = PackEN.Settings;
                ErrorGetProduct = PackEN.ErrorGetProduct;
                ProductGetOk = PackEN.ProductGetOk;
                ErrorInPayProduct = PackEN.ErrorInPayProduct;
                ErrorInConfirmProduct = PackEN.ErrorInConfirmProduct;
                ErrorConnectToGoogleService = PackEN.ErrorConnectToGoogleService;
                Back = PackEN.Back;
                Menu = PackEN.Menu;
                ConnectToGoogleService = PackEN.ConnectToGoogleService;
                GoogleAcc = PackEN.GoogleAcc;
                AuthGoogleService = PackEN.AuthGoogleService;
                AuthImpossibleGSIsDisabled = PackEN.AuthImpossibleGSIsDisabled;
                SettingsGoogleService = PackEN.SettingsGoogleService;
                // LeaderboardSoundTry and LeaderboardSound come before LeaderboardTry here, the
                // reverse of InitLangRu. Since the assignments are independent, the result does
                // not change.
                LeaderboardReact = PackEN.LeaderboardReact;
                ForViewLeaderboardNeedAuth = PackEN.ForViewLeaderboardNeedAuth;
                LeaderboardSoundTry = PackEN.LeaderboardSoundTry;
                LeaderboardSound = PackEN.LeaderboardSound;
                LeaderboardTry = PackEN.LeaderboardTry;
                LeaderboardPro = PackEN.LeaderboardPro;
                ForViewLeaderboardProNeedAuth = PackEN.ForViewLeaderboardProNeedAuth;
                Achievements = PackEN.Achievements;
                ForViewAchievementsNeedAuth = PackEN.ForViewAchievementsNeedAuth;
                TopIsEmpty = PackEN.TopIsEmpty;
                Top = PackEN.Top;
                LocalTopsReact = PackEN.LocalTopsReact;
                LocalTopsTry = PackEN.LocalTopsTry;
                Name = PackEN.Name;
                DetailStatistic = PackEN.DetailStatistic;
                BestTry = PackEN.BestTry;
                CountRounds = PackEN.CountRounds;
                StatisticLocalUser = PackEN.StatisticLocalUser;
                Top10React = PackEN.Top10React;
                Top10Try = PackEN.Top10Try;
                AskBeforeChangeLanguage = PackEN.AskBeforeChangeLanguage;
                // While English is active, the language menu shows "Russian" and "English".
                Russian = PackEN.Russian;
                English = PackEN.English;
                _From = PackEN._From;
                _To = PackEN._To;
                // Literal English text rather than PackEN.NeedUpdateApk, and currently identical
                // to that const.
                NeedUpdateApk = "This version is outdated and will be shut down for safety reasons.\r\nDownload the update from GooglePlay.";
                IosInfoMsgToConnectGoogleGames = PackEN.IosInfoMsgToConnectGoogleGames;
                // RestoreInApp is a literal here as well, repeating PackEN.RestoreInApp.
                RestoreInApp = "Restore in-app purchase";
                AuthGoogleServiceForIos = PackEN.AuthGoogleServiceForIos;
                ChangeViewSettings = PackEN.ChangeViewSettings;
                IosAcc = PackEN.IosAcc;
                AppleAccNotConnected = PackEN.AppleAccNotConnected;
                DoYouWantLogInGoogle = PackEN.DoYouWantLogInGoogle;
                AuthAppleService = PackEN.AuthAppleService;
                AuthAppleServiceForIos = PackEN.AuthAppleServiceForIos;
                NewAward = PackEN.NewAward;
                PrivacyPolicy = PackEN.PrivacyPolicy;
                PrivacyPolicyFullDescription = PackEN.PrivacyPolicyFullDescription;
                ByContinuingYouAgreeWithThePrivacyPolicy = PackEN.ByContinuingYouAgreeWithThePrivacyPolicy;
                // SubscriptionIsAlreadyBought is a literal repeating
                // PackEN.SubscriptionIsAlreadyBought.
                SubscriptionIsAlreadyBought = "You already bought this product";
                // The sound-mode texts are literals matching the PackEN constants, and a wording
                // change must be made here too. The attempt counts (10 against 5) written in them
                // are plain text.
                DoYouWantSwitchToSoundMode = "Do you want to swtich to the sound mode? (Current round will be reseted)\r\n\r\nIn Sound Mode in each round has 10 attempts instead of 5.\r\nPlaying in the Sound Mode, you need to react on sound instead of picture.\r\nIn this mode reaction is generally slower to 0.07 second";
                SoundModeIsAvailableInPremium = "The sound mode is available only in premium.\r\n\r\nIn Sound Mode in each round has 10 attempts instead of 5.\r\nPlaying in the Sound Mode, you need to react on sound instead of picture.\r\nThere is special leaderboard for the sound mode";
                SoundMode = "Sound mode";
                SoundModeIsLower100 = "In the sound mode reaction is usually slower to ~0.075 seconds";
                ChangeTo = "Change to ";
                // RateApp is assigned last here but earlier in InitLangRu. The position does not
                // change the outcome.
                RateApp = PackEN.RateApp;
            }
            catch { }
        }

        /// <summary>
        /// Зарузка языка
        /// </summary>
        public static void InitLang(string CurrentLanguage)
        {
            // Loads one language by code. The switch compares the string by value against
            // App.Lang_Ru and App.Lang_Eng, which must be compile-time constants to serve as case
            // labels. Any other value, including null or an empty string, goes to the default
            // branch and loads Russian. The outer empty catch swallows anything the calls throw,
            // even though each called method also catches its own exceptions.
            try
            {
                // A worked case: with CurrentLanguage equal to App.Lang_Eng on iOS, InitLangEng
                // copies the English pack and SetEnLangSetForIos then overwrites five fields. With
                // the same code on Android only the pack copy runs, and with an unmatched string
                // Russian is loaded.
                switch (CurrentLanguage)
                {
                    case App.Lang_Ru:
                        InitLangRu();
                        // The iOS override has to run after InitLangRu. Run first, the pack copy
                        // would put back the generic WelcomeText, Top10 titles, StatisticLocalUser
                        // and premium description.
                        if (Xamarin.Forms.Device.OS == Xamarin.Forms.TargetPlatform.iOS)
                        {
                            Lang.SetRuLangSetForIos();
                        }
                        break;
                    case App.Lang_Eng:
                        InitLangEng();
                        // The English branch follows the same pattern: pack copy first, then the
                        // iOS-specific replacements only when Device.OS reports iOS.
                        if (Xamarin.Forms.Device.OS == Xamarin.Forms.TargetPlatform.iOS)
                        {
                            Lang.SetEnLangSetForIos();
                        }
                        break;
                    // The default branch loads Russian but calls no iOS override. On iOS an
                    // unmatched code therefore shows the generic Russian texts for the five fields
                    // that the Lang_Ru branch would replace.
                    default: 
                        InitLangRu();
                        break;

                }
            }
            catch { }
        }

        /// <summary>
        /// Установка русского языка.
        /// Сообщения и тексты, которые отличаются для ios
        /// </summary>
        public static void SetRuLangSetForIos()
        {
            // Overwrites five fields with Russian iOS wording: GetPremiumAcc_DESC,
            // StatisticLocalUser, Top10React, Top10Try and WelcomeText. It only makes sense after
            // InitLangRu. Called alone it changes just these five, and a later InitLangRu call
            // would undo them.
            try
            {
                // The iOS premium description is built from constant pieces joined at compile
                // time. It lists fewer items than PackRU.GetPremiumAcc_DESC, with no lines for ad
                // removal or sound mode, and ends with a different closing line.
                GetPremiumAcc_DESC = "ПОЛУЧИТЬ Premium аккаунт НАВСЕГДА.\r\n\r\n" +
                                            "Premium это:\r\n" +
                                            "- Расширение лимита пользователей до 100\r\n" +
                                            "-Возможность переключения в профессиональный режим\r\n" +
                                            "-Выбор оформления\r\n" +
                                            "-Другие дополнительные бонусы.\r\n\r\nВсе это НАВСЕГДА <=1$!";
                // The three statistics titles are shorter than the pack versions: the "local user"
                // and "local records" parts are dropped.
                StatisticLocalUser = "Статистика";
                Top10React = "ТОП-10 'Реакция'";
                Top10Try = "ТОП-10 'Попытка'";
                // This welcome text names Apple Game Center as the sign-in service and Google as
                // an alternative, where the pack text names only the Google service. The gesture
                // tip after it matches the pack.
                WelcomeText = "Добро пожаловать!\r\nДля авторизации в онлайн сервисе игры(таблица лидеров, достижений) используется Apple Games Center. Также можно использовать Goolge Game Service.\r\n\r\nПодсказка: Чтобы измерить скорость реакции нажмите и УДЕРЖИВАЙТЕ палец на сером фоне.Отпустите палец как можно быстрее когда цвет фона станет КРАСНЫМ.Желтый цвет промежуточный, его появление означает, что тест запущен и скоро цвет изменится на красный.\r\n\r\nОбращаем внимание, что палец нужно именно УДЕРЖИВАТЬ до появления КРАСНОГО цвета!";
            }
            catch { }
        }

        /// <summary>
        /// Установка английского языка.
        /// Сообщения и тексты, которые отличаются для ios
        /// </summary>
        public static void SetEnLangSetForIos()
        {
            // The English counterpart of SetRuLangSetForIos. It replaces the same five fields, so
            // after InitLangEng plus this call, English iOS users see the shorter titles and the
            // Apple-first welcome text.
            try
            {
                // This premium description also omits the ad-removal and sound-mode lines of
                // PackEN.GetPremiumAcc_DESC and has its own closing line. Its parts are constants,
                // so the compiler joins them into one string.
                GetPremiumAcc_DESC = "GET Premium Account FOREVER.\r\n\r\n" +
                                        "Premium is:\r\n" +
                                        " - expansion limit up to 100 users\r\n" +
                                        " - ability to switch to the Professional Mode\r\n" +
                                        " - select design\r\n" +
                                        "-other additional bonuses.\r\n\r\nAll this forever <=1$!";
                // The shortened statistics titles replace "Statistics of the local user" and the
                // "- local top" suffixes from the pack.
                StatisticLocalUser = "Statistics";
                Top10React = "Top 10 'Reaction'";
                Top10Try = "Top 10 'Attempt'";
                // The Apple-first English welcome text. Apart from the sign-in sentence it keeps
                // the pack's instruction to hold until red.
                WelcomeText = "Welcome!\r\nFor authorization in the online game service (leaderboard, achievements) used Apple Games Center. Also you can use Goolge Game Service.\r\n\r\nTip: In order to measure the reaction rate, press and hold your finger on a gray background. Release your finger as quickly as possible when the background color changes to red. The yellow color in between, its appearance means that the test is running, and soon the color changes to red.\r\n\r\nPlease note that the finger should be hold until it is red!";
            }
            catch { }
        }

        /// <summary>
        /// Класс с языком PackEN
        /// </summary>
        public static class PackEN
        {
            /// <summary>
            /// The English source texts. Their field names must match Lang's so that InitLangEng
            /// compiles. The const members at the top are compile-time constants whose values are
            /// built into any code that reads them. The static string fields below are ordinary
            /// writable fields that InitLangEng reads each time it runs.
            /// </summary>
            public const string NeedUpdateApk = "This version is outdated and will be shut down for safety reasons.\r\nDownload the update from GooglePlay.";
            public const string RestoreInApp = "Restore in-app purchase";
            public const string SubscriptionIsAlreadyBought = "You already bought this product";
            public const string DoYouWantSwitchToSoundMode = "Do you want to swtich to the sound mode? (Current round will be reseted)\r\n\r\nIn Sound Mode in each round has 10 attempts instead of 5.\r\nPlaying in the Sound Mode, you need to react on sound instead of picture.\r\nIn this mode reaction is generally slower to 0.07 second";
            public const string SoundModeIsAvailableInPremium = "The sound mode is available only in premium.\r\n\r\nIn Sound Mode in each round has 10 attempts instead of 5.\r\nPlaying in the Sound Mode, you need to react on sound instead of picture.\r\nThere is special leaderboard for the sound mode";
            public const string SoundMode = "Sound mode";
            public const string SoundModeIsLower100 = "In the sound mode reaction is usually slower to ~0.075 seconds";
            public const string ChangeTo = "Change to ";
            
            //Замер
            public static string PressGrayUntilRed = "Click on the gray background and hold until the red!";
            /// <summary>
            /// PressUntilRed is the short form of the hold-until-red prompt, and PressGrayUntilRed
            /// above it is the full sentence.
            /// </summary>
            public static string PressUntilRed = "Hold to see RED!";
            /// <summary>
            /// The ten result labels, from slowest to fastest. InitLangEng copies each to the Lang
            /// field of the same name.
            /// </summary>
            public static string ResVerySlow = "Terribly";
            public static string ResSlow = "Slow";
            public static string ResNotFast = "Not fast";
            public static string ResNorm = "Norm";
            public static string ResNotBad = "Not bad";
            public static string ResFast = "Fast";
            public static string ResVeryFast = "Very fast";
            public static string ResFulminantly = "Excellent";
            public static string ResIdeally = "Ideally";
            public static string ResVergeOfPossible = "On the verge of a possible";
            /// <summary>
            /// The ResInfo texts use partly different words from the Res labels at the same level,
            /// such as "Below average" against "Not fast".
            /// </summary>
            public static string ResInfoVerySlow = "Very slow";
            public static string ResInfoSlow = "Slow";
            public static string ResInfoNotFast = "Below average";
            public static string ResInfoNorm = "Norm";
            public static string ResInfoNotBad = "Above average";
            public static string ResInfoFast = "Fast";
            public static string ResInfoVeryFast = "Very fast";
            public static string ResInfoFulminantly = "Excellent";
            public static string ResInfoIdeally = "Ideally";
            public static string ResInfoVergeOfPossible = "On the verge of a possible";
            //справка
            public static string RateApp = "Help develop an application!\r\nIf you like the app, leave a comment\r\nThanks";
            /// <summary>
            /// ClassifyRes, Insturction and InsturctionTxt head and fill the help screen. The
            /// gesture description in InsturctionTxt is repeated inside WelcomeText, so a change to
            /// the gesture wording belongs in both.
            /// </summary>
            public static string ClassifyRes = "Classification results";
            public static string Insturction = "Instructions";
            public static string InsturctionTxt = "To measure the reaction time, press and hold your finger on a gray background. Release your finger as quickly as possible when the background color changes to red. The yellow color in between, its appearance means that the test is running, and soon the color changes to red";
            public static string More = "More";
            public static string Help = "Info";
            public static string RateReactionAthletes = "The rate of reaction at the famous athletes";
            /// <summary>
            /// Six entries separated by blank lines (\r\n\r\n), each ending with a reaction time in
            /// ms, shown as one block of text.
            /// </summary>
            public static string RateReactionAthletesTxt = "Igor Akinfeev - goalkeeper. The reaction rate is 182 ms.\r\n\r\nAleksandr Kerzhakov - football. The reaction rate is 188 ms.\r\n\r\nEvgeny Kafelnikov - Tennis player. The reaction rate is 168 ms.\r\n\r\nIlya Kovalchuk - hockey. The reaction rate is 172 ms.\r\n\r\nVladislav Tretiak - the legend of the sport. The reaction rate is 167 ms.\r\n\r\nRoman Pavlyuchenko - football. The reaction rate was 154 ms.";            
            public static string FinalValue = "The final value";
            public static string YourReactionInRound = "Your reaction to this round (average)";
            public static string Milliseconds = "milliseconds";
            public static string Midle = "Average";
            public static string BestReaction = "The best reaction time";
            public static string MidleReaction = "Average reaction time";
            public static string Attantion = "Attention!";
            public static string Yes = "Yes";
            public static string No = "No";
            public static string Cancel = "Cancel";
            public static string Error = "Error";            
            public static string ForSaveYourResultToGooglePlay = "To save your results in the online leaderboard table you need to log in to the google play games service.\r\nLog in google play games?";
            /// <summary>
            /// Shown when the finger is released or moved too early. Its second line says the
            /// results are annulled.
            /// </summary>
            public static string YouReleaseBeforeThatTime = "You let go / moved the finger in advance.\r\nResults are being annulled";
            public static string Warning = "WARNING";
            public static string Try = "Attempt";
            public static string From = "of";
            public static string Continue = "Сontinue...";

            /// <summary>
            /// The generic English welcome text. On iOS, SetEnLangSetForIos replaces it after the
            /// pack copy.
            /// </summary>
            public static string WelcomeText = "Welcome!\r\nFor authorization in the online game service (leaderboard, achievements) used Goolge Game Service.\r\n\r\nTip: In order to measure the reaction rate, press and hold your finger on a gray background. Release your finger as quickly as possible when the background color changes to red. The yellow color in between, its appearance means that the test is running, and soon the color changes to red.\r\n\r\nPlease note that the finger should be hold until it is red!";            
            public static string CurrentRoundNotFinished = "The current round is not over yet! If you change the active user of the current round will be reset.\r\nContinue?";
            public static string SelectUser = "Choose a user";
            public static string UserChangedOk = "Active user changed";
            public static string Success = "successfully";
            public static string GoogleAccNotConnected = "Google Account is not connected.";
            public static string AppleAccNotConnected = "Apple Account is not connected.";
            public static string DoYouWantLogInGoogle = "Do you want to log in Google Games?";
            public static string AddUser = "Add user";
            public static string EnterName = "Enter name";
            public static string EnterNameForNewUser = "Enter a name for the new user";
            /// <summary>
            /// Says a user's name cannot be edited after creation. Keep this wording in step with
            /// how users are actually handled if that changes.
            /// </summary>
            public static string AddUserInfoText = "Warning!\r\nAfter creating user's name can not be edited.";
            public static string YouDoesntEnterNameUser = "You have not entered username!";
            public static string LimitLengthUserName = "Name is too long! Limitation of 14 characters";
            public static string ThatUserExist = "This user is already exist!";
            public static string UserAddedOk = "User successfully added";
            /// <summary>
            /// Ends with a space so that a count can follow, and LimitUsersTryGiveMore below starts
            /// with a space to continue the sentence.
            /// </summary>
            public static string YouHaveLimitTo = "You have reached the limit on ";
            public static string LimitUsersTryGiveMore = " users. To expand the available number of users can be in the premium funtions in the settings.";
            public static string CreateNewUser = "Create new user";
            public static string ChangeActiveUser = "Change active user";
            public static string HaveLimit = "You have reached the limit";
            /// <summary>
            /// Begins with "users." and continues on a new line saying the limit cannot be raised.
            /// </summary>
            public static string CantExtendLimits = "users.\r\nEnlarge this limit is impossible. To create a new user, you must remove the old ones.";
            public static string DeleteUser = "Remove user";
            public static string DeletingUser = "Removing a user";
            public static string ErrorDeleteting = "Failed to remove user! This user is the current (active).";
            public static string AskBeforeDeleteUser = "Are you sure you want to delete the user ";
            public static string DeleteUserOk = "User successfully deleted!";
            public static string ManageLocalUsers = "Manage Local Users";
            public static string LocalUsers = "Local Users";
            public static string AdOff = "Advertisement is disabled";
            public static string LimitExtandTo100 = "Users limit is extended to 100.";
            public static string YouArePremium = "You are a premium user.";
            public static string PayFunctions = "Extra";
            public static string DoAddOff = "Disable advertisement";
            public static string DoExtendTo100Users = "Extend up to 100 users";
            public static string GetPremiumAcc = "Get Premium Account";
            public static string AdOff_DESC = "Total stop of Advertisement FOREVER less than 3$!";
            public static string LimitExtand_DESC = "Expand the limit of the users to 100 FOREVER! Less than 1$!";
            /// <summary>
            /// Built from constant pieces that the compiler joins into one string. This is the
            /// generic version; iOS replaces it with the shorter text in SetEnLangSetForIos.
            /// </summary>
            public static string GetPremiumAcc_DESC = "GET Premium Account FOREVER.\r\n\r\n" +
                                                    "Premium is:\r\n" +
                                                    " - total stop of advertisement\r\n" + 
                                                    " - the users limit is extended to 100 users\r\n" + 
                                                    " - ability to switch to the Professional Mode\r\n"+ 
                                                    "- ability to switch to the Sound Mode\r\n"+ 
                                                    "- select design\r\n" + 
                                                    "-other additional bonuses.\r\n\r\nAll this forever less than 4$!";
            /// <summary>
            /// The four payment errors, in the same order as PackRU: unknown, already purchased, no
            /// internet, internal.
            /// </summary>
            public static string ErrorPay1 = "An unknown error occurred when purchasing.\r\nTry later.";
            public static string ErrorPay2 = "You have already purchased this product!";
            public static string ErrorPay3 = "You do not have access to the Internet.\r\nTo make online purchases necessary.";
            public static string ErrorPay4 = "An internal error occurred.\r\nMaybe poor communication with the server or the goods no longer exists\r\nTry later ...";
            public static string Statistic = "Statistics";
            public static string LocalStatistic = "Local statistics";
            public static string OnlineStatistic = "Online statistics";
            public static string DoYouWantToExit = "Are you sure you want to exit the program?";
            /// <summary>
            /// The Google games service toggle texts: button labels, progress titles and two
            /// confirmation questions.
            /// </summary>
            public static string DoDisableGoogleService = "Disable google game service";
            public static string DoEnableGoogleService = "Enable google game service";
            public static string DisablingGoogleService = "Disabling google games";
            public static string EnablingGoogleService = "Enable google games";
            public static string DoYouWantDisableGoogleService = "Are you sure you want to disable the google games services?\r\nDuring his trip, you will not be able to view the online leaderboard, as well as your results will not get there.";
            public static string DoYouWantEnableGoogleService = "Confirm that you want to turn on the google games services?\r\nWith these services you will be able to view and get to the online leaderboard.";
            public static string ProffesionalMode = "Professional Mode";
            public static string StandardMode = "Standard Mode";
            public static string Information = "Information";
            /// <summary>
            /// The 15-against-5 attempt explanation appears here and in DoYouWantSwitchToProMode.
            /// Both say professional results count toward both leaderboards.
            /// </summary>
            public static string ThisFunctionOnlyInPremiumProMode = "This function is available only in the premium account.\r\n\r\nIn Professional Mode in each round we have 15 attempts instead of 5.\r\nPlaying in the Professional Mode, your results are recorded simultaneously for both leaderboards, namely the leaderboard (5 attempts) and a separate leaderboard (available only in the Professional Mode - 15 attempts)";
            public static string DoYouWantSwitchToProMode = "Confirm switch to professional mode!\r\n\r\nIn Professional Mode in each round (metering)we have 15 attempts instead of 5.\r\nPlaying in the Professional Mode, your results are recorded simultaneously for both leaderboards, namely the leaderboard (5 attempts) and a separate leaderboard (available only in the Professional Mode - 15 attempts)";
            /// <summary>
            /// The standard-mode confirmation says results then stay out of the professional
            /// leaderboard.
            /// </summary>
            public static string DoYouWantSwitchToStandardMode = "Confirm switch to standard mode!\r\n\r\nIn standard mode, each round has 5 attempts.\r\nPlaying in standard mode, your results will not be included in the professional leaderboard  (available only in the Professional Mode) counting average of 15 attempts.";
            public static string SwithingMode = "Switching mode";
            public static string Swith = "Switch";
            public static string ModeChangedOk = "Mode successfully switched";
            public static string ChangeStyle = "Change Theme";
            public static string SwitchStyle = "Selecting a design";
            public static string ThisFunctionOnlyInPremium = "This feature is available only in the premium account.";
            /// <summary>
            /// The two theme names. The first is marked as the basic theme.
            /// </summary>
            public static string Theme1 = "Theme 1 (Basic)";
            public static string Theme2 = "Theme 2";
            public static string LangaugeApp = "Language program";
            public static string Settings = "Settings";
            public static string Info = "Information";
            public static string ErrorGetProduct = "Failed to get the product";
            public static string ProductGetOk = "Buying successful!\r\nGoods purchased.";
            public static string ErrorInPayProduct = "Error payment product";
            public static string ErrorInConfirmProduct = "Error at confirmation of purchase";
            /// <summary>
            /// A connection-failure message that names the online games service in general rather
            /// than Google specifically.
            /// </summary>
            public static string ErrorConnectToGoogleService = "An error occurred while establishing a connection with the online service Games";
            public static string Back = "Back";
            public static string Menu = "Menu";
            public static string ConnectToGoogleService = "Connected to Game Service";
            public static string GoogleAcc = "Account google:";
            public static string IosAcc = "Account apple:";
            public static string AuthGoogleService = "Log in google games";
            public static string AuthAppleService = "Log in apple games";
            public static string AuthImpossibleGSIsDisabled = "Google games service is disabled in the settings.\r\nAuthorization is not possible.\r\nTurn google games service in the settings for authorization.";
            public static string SettingsGoogleService = "Configuring Active Account";
            /// <summary>
            /// The five English leaderboard titles. The two sound-mode titles have no space after
            /// the dash, unlike the others.
            /// </summary>
            public static string LeaderboardReact = "World leaderboard - best reaction";
            public static string ForViewLeaderboardNeedAuth = "To view the leaderboard need to log in to the Google Play Games.";
            public static string LeaderboardTry = "World leaderboard - best attempt";
            public static string LeaderboardPro = "World leaderboard - best reaction in the Professional Mode";
            public static string LeaderboardSoundTry = "World leaderboard -best attempt in sound mode";
            public static string LeaderboardSound = "World leaderboard -best reaction in sound mode";
            public static string ForViewLeaderboardProNeedAuth = "To view the leaderboard 'pro' log in to the Google Play Games.";
            public static string Achievements = "Achievements";
            public static string ForViewAchievementsNeedAuth = "In order to view your achievements log in to the Google Play Games.";
            public static string TopIsEmpty = "Top list is empty.";
            /// <summary>
            /// "Top " + a count + LocalTopsReact or LocalTopsTry builds a two-line heading, with
            /// the break coming from the \r\n at the start of the suffix.
            /// </summary>
            public static string Top = "Top ";
            public static string LocalTopsReact = " of local top\r\n<< 'best reaction' >>.";
            public static string LocalTopsTry = " of local top\r\n<< 'best attempt' >>.";
            public static string Name = "Name";
            public static string DetailStatistic = "Detailed stats local user";
            public static string BestTry = "Best Attempt";
            public static string CountRounds = "Number of rounds (measured)";
            public static string StatisticLocalUser = "Statistics of the local user";
            public static string Top10React = "Top 10 'Reaction' - local top";
            public static string Top10Try = "Top 10 'Attempt' - local top";
            /// <summary>
            /// Tells the user the program restarts to apply a language change.
            /// </summary>
            public static string AskBeforeChangeLanguage = "To apply the changes the program will be restarted. Continue?";
            public static string Russian = "Russian";
            public static string English = "English";
            /// <summary>
            /// Capitalised range words, separate from the lowercase From used in attempt counters.
            /// </summary>
            public static string _From = "From";
            public static string _To = "To";
            /// <summary>
            /// Copied to Lang on every platform. Its text names the Google service for sign-in.
            /// </summary>
            public static string IosInfoMsgToConnectGoogleGames = "For authorization in the online game service(leaderboard, achievements) used Goolge Game Service. Please log in to your Google Account";
            public static string AuthGoogleServiceForIos = "Log in google games";
            public static string AuthAppleServiceForIos = "Log in apple games";
            public static string ChangeViewSettings = "visibility settings";
            public static string NewAward = "You earned new achievement!";
            public static string PrivacyPolicy = "Privacy policy";
            /// <summary>
            /// Empty in this pack, so Lang.PrivacyPolicyFullDescription stays empty after
            /// InitLangEng.
            /// </summary>
            public static string PrivacyPolicyFullDescription = "";
            public static string ByContinuingYouAgreeWithThePrivacyPolicy = "By using this application, you agree with the privacy policy.";
        }

        /// <summary>
        /// Класс с языком PackRU
        /// </summary>
        public static class PackRU
        {
            /// <summary>
            /// The Russian source texts with the same field names as PackEN. Declaration order
            /// differs (Info, RateApp and AuthAppleServiceForIos sit elsewhere), but the init
            /// methods pair fields by name, so order has no effect. The const members hold the same
            /// texts that the init methods assign as literals.
            /// </summary>
            public const string NeedUpdateApk = "Данная версия программы сильно устарела и будет закрыта в целях безопасности.\r\nСкачайте обновленный дистрибутив с GooglePlay.";
            public const string RestoreInApp = "Восстановить встроенные покупки";
            public const string SubscriptionIsAlreadyBought = "Этот продукт уже куплен";
            public const string DoYouWantSwitchToSoundMode = "Вы хотите переключиться на режим реакции на слух? (текущий раунд будет сброшен)\r\n\r\nВ этом режиме в каждом раунде 10 попыток вместо 5.\r\nИграя в этом режиме вы должны реагировать на звук вместо изменения цвета.\r\nВ этом режиме реакция обычно ниже на 0.07 секунды";
            public const string SoundModeIsAvailableInPremium = "Режим реакции на слух доступен только в премиум.\r\n\r\nВ этом режиме в каждом раунде 10 попыток вместо 5.\r\nИграя в этом режиме вы должны реагировать на звук вместо изменения цвета.\r\nРежим реакции на слух имеет свой список лидеров.";
            public const string SoundMode = "Режим реакции на слух";
            public const string SoundModeIsLower100 = "В режиме реакции на слух - реакция обычно дольше примерно на ~0.075 секунды";
            public const string ChangeTo = "Переключить в ";
            
            /// <summary>
            /// The full and short forms of the hold-until-red prompt. Capital letters mark the key
            /// words.
            /// </summary>
            public static string PressGrayUntilRed = "Нажмите на серый фон и УДЕРЖИВАЙТЕ палец до появления КРАСНОГО цвета!";
            public static string PressUntilRed = "УДЕРЖИВАЙТЕ палец до появления КРАСНОГО ЦВЕТА!";
            /// <summary>
            /// The Russian rating scale, ten levels in the same order as the English pack.
            /// </summary>
            public static string ResVerySlow = "Ужасно";
            public static string ResSlow = "Медленно";
            public static string ResNotFast = "Неспешно";
            public static string ResNorm = "Нормально";
            public static string ResNotBad = "Неплохо";
            public static string ResFast = "Быстро";
            public static string ResVeryFast = "Очень быстро";
            public static string ResFulminantly = "Молниеносно";
            public static string ResIdeally = "Идеально";
            public static string ResVergeOfPossible = "На грани возможного";
            /// <summary>
            /// The Russian ResInfo texts. As in English, some levels use words different from the
            /// Res labels, such as "Ниже среднего" against "Неспешно".
            /// </summary>
            public static string ResInfoVerySlow = "Очень медленно";
            public static string ResInfoSlow = "Медленно";
            public static string ResInfoNotFast = "Ниже среднего";
            public static string ResInfoNorm = "Нормально";
            public static string ResInfoNotBad = "Выше среднего";
            public static string ResInfoFast = "Быстро";
            public static string ResInfoVeryFast = "Очень быстро";
            public static string ResInfoFulminantly = "Превосходно";
            public static string ResInfoIdeally = "Идеально";
            public static string ResInfoVergeOfPossible = "На грани возможного";

            /// <summary>
            /// The Russian RateApp text is longer than the English one. Each pack's wording is
            /// independent.
            /// </summary>
            public static string RateApp = "Помоги приложению развиться!\r\nЕсли вам понравилось приложение, оставь хороший комментарий, получи шанс получить премиум бесплатно!\r\nЗаранее спасибо!";
            /// <summary>
            /// Declared here among the help fields but assigned near the end of InitLangRu.
            /// Position has no effect.
            /// </summary>
            public static string AuthAppleServiceForIos = "авторизоваться в apple games";

            public static string ClassifyRes = "Классификация результатов";
            public static string Insturction = "Инструкция";
            /// <summary>
            /// The gesture instruction. The same wording appears in the WelcomeText tip, so change
            /// both together.
            /// </summary>
            public static string InsturctionTxt = "Чтобы измерить скорость реакции нажмите и УДЕРЖИВАЙТЕ палец на сером фоне. Отпустите палец как можно быстрее когда цвет фона станет КРАСНЫМ. Желтый цвет промежуточный, его появление означает, что тест запущен и скоро цвет изменится на красный";
            public static string More = "Еще";
            public static string Help = "Справка";
            public static string NewAward = "Вы получили новую награду!";
            public static string RateReactionAthletes = "Скорость реакции у знаменитых спортсменов";
            /// <summary>
            /// Six entries separated by blank lines, each ending with a time in ms.
            /// </summary>
            public static string RateReactionAthletesTxt = "Игорь Акинфеев - вратарь. Скорость реакции 182 мс.\r\n\r\nАлександр Кержаков - футболит. Скорость реакции 188 мс.\r\n\r\nЕвгений Кафельников - теннисист. Скорость реакции 168 мс.\r\n\r\nИлья Ковальчук - хоккеист. Скорость реакции 172 мс.\r\n\r\nВладислав Третьяк - легенда спорта. Скорость реакции 167 мс.\r\n\r\nРоман Павлюченко - футболист. Скорость реакции 154 мс.";
            public static string FinalValue = "Финальное значение";
            public static string YourReactionInRound = "Ваша реакция в этом раунде(среднее значение)";
            public static string Milliseconds = "миллисекунд";
            public static string Midle = "Среднее";
            public static string BestReaction = "Лучшая реакция";
            public static string MidleReaction = "Средняя реакция";
            public static string Attantion = "Внимание!";
            public static string Yes = "Да";
            public static string No = "Нет";
            public static string Cancel = "Отмена";
            public static string Error = "Ошибка";            
            /// <summary>
            /// Ends in a question, for use with the Да/Нет captions.
            /// </summary>
            public static string ForSaveYourResultToGooglePlay = "Для сохранения вашего результата в онлайн таблицу рекордов вам необходимости авторизоваться в google play games сервисе.\r\nАвторизоваться в google play games ?";
            public static string YouReleaseBeforeThatTime = "Вы отпустили/сдвинули палец РАНЬШЕ времени.\r\nРезультаты сброшены.";
            public static string Warning = "ПРЕДУПРЕЖДЕНИЕ";
            public static string Try = "Попытка";
            public static string From = "Из";
            public static string Continue = "Продолжить...";
            
            /// <summary>
            /// The generic Russian welcome text, replaced on iOS by SetRuLangSetForIos.
            /// </summary>
            public static string WelcomeText = "Добро пожаловать!\r\nДля авторизации в онлайн сервисе игры(таблица лидеров, достижений) используется Goolge Game Service.\r\n\r\nПодсказка: Чтобы измерить скорость реакции нажмите и УДЕРЖИВАЙТЕ палец на сером фоне. Отпустите палец как можно быстрее когда цвет фона станет КРАСНЫМ. Желтый цвет промежуточный, его появление означает, что тест запущен и скоро цвет изменится на красный.\r\n\r\nОбращаем внимание, что палец нужно именно УДЕРЖИВАТЬ до появления КРАСНОГО цвета!";            
            public static string CurrentRoundNotFinished = "Текущий раунд(замер) еще не закончен! В случае изменения активного пользователя текущий раунд будет сброшен.\r\nПродолжить?";
            public static string SelectUser = "Выберите пользователя";
            public static string UserChangedOk = "Активный пользователь изменен";
            public static string Success = "Успешно";
            public static string GoogleAccNotConnected = "Аккаунт Google не подключен.";
            public static string AppleAccNotConnected = "Аккаунт Apple не подключен.";
            public static string DoYouWantLogInGoogle = "Вы хотите авторизоваться в Google Games?";
            public static string AddUser = "Добавить пользователя";
            public static string EnterName = "Введите имя";
            public static string EnterNameForNewUser = "Введите имя нового пользователя";
            public static string AddUserInfoText = "Внимание!\r\nПосле создания пользователя его имя нельзя будет редактировать.";
            public static string YouDoesntEnterNameUser = "Вы не ввели имя пользователя!";
            /// <summary>
            /// The length limit of 14 appears here as text, as in the English pack.
            /// </summary>
            public static string LimitLengthUserName = "Вы ввели слишком длинное имя!\r\nОграничение 14 символов";
            public static string ThatUserExist = "Такой пользователь уже есть!";
            public static string UserAddedOk = "Пользователь успешно добавлен";
            /// <summary>
            /// Ends with a space so that a count can follow. LimitUsersTryGiveMore begins with a
            /// space and a line break continues the message.
            /// </summary>
            public static string YouHaveLimitTo = "Вы достигли ограничения на ";
            public static string LimitUsersTryGiveMore = " пользователей.\r\nРасширить доступное кол-во пользователей можно в премиум функциях в настройках.";
            public static string Info = "Информация";
            public static string CreateNewUser = "Создать нового пользователя";
            public static string ChangeActiveUser = "Изменить активного пользователя";
            public static string HaveLimit = "Вы достигли лимита";
            /// <summary>
            /// Begins with a space before the word for users and explains on a new line that the
            /// limit cannot be raised.
            /// </summary>
            public static string CantExtendLimits = " пользователей.\r\nУвеличить данный лимит нельзя. Чтобы создать нового пользователя необходимо удалить старых/ого.";
            public static string DeleteUser = "Удалить пользователя";
            public static string DeletingUser = "Удаление пользователя";
            public static string ErrorDeleteting = "Ошибка удаления пользователя!\r\nДанный пользователь является текущим(активным).";
            public static string AskBeforeDeleteUser = "Вы уверены, что хотите удалить пользователя";
            public static string DeleteUserOk = "Пользователь успешно удален!";
            public static string ManageLocalUsers = "Управление локальными пользователями";
            public static string LocalUsers = "Локальные пользователи";
            public static string AdOff = "Реклама отключена.";
            public static string LimitExtandTo100 = "Лимит пользователей расширен до 100.";
            public static string YouArePremium = "Вы являетесь премиум пользователем.";
            public static string PayFunctions = "Платные функции";
            public static string DoAddOff = "Отключить рекламу";
            public static string DoExtendTo100Users = "Расширить до 100 пользователей";
            public static string GetPremiumAcc = "Получить Premium аккаунт";
            public static string AdOff_DESC = "Полное отключение рекламы НАВСЕГДА меньше чем за 3$!";
            public static string LimitExtand_DESC = "Расширить лимит на кол-во пользователей НАВСЕГДА до 100! Меньше чем 1$!";
            /// <summary>
            /// The generic Russian premium description, joined from constant pieces at compile
            /// time. iOS replaces it with the shorter list in SetRuLangSetForIos.
            /// </summary>
            public static string GetPremiumAcc_DESC = "ПОЛУЧИТЬ Premium аккаунт НАВСЕГДА.\r\n\r\n" +
                                                        "Premium это:\r\n"+
                                                        "- полное отключение рекламы\r\n"+
                                                        "- Расширение лимита пользователей до 100\r\n"+
                                                        "-Возможность переключения в профессиональный режим\r\n"+
                                                        "Возможность переключения в режим реакции на слух\r\n" +
                                                        "-Выбор оформления\r\n"+
                                                        "-Другие дополнительные бонусы.\r\n\r\nВсе это НАВСЕГДА меньше чем за 4$!";
            /// <summary>
            /// The four Russian payment errors, in the same order as PackEN.
            /// </summary>
            public static string ErrorPay1 = "Произошла неизвестная ошибка при покупке\r\nПопробуйте позже.";
            public static string ErrorPay2 = "У вас уже куплен этот продукт!";
            public static string ErrorPay3 = "У вас нет доступа к интернету\r\nДля совершения покупки необходим интернет.";
            public static string ErrorPay4 = "Произошла внутренняя ошибка.\r\nВозможно плохая связь с сервером или товар больше не существует\r\nПопробуйте позже...";
            public static string Statistic = "Статистика";
            public static string LocalStatistic = "Локальная статистика";
            public static string OnlineStatistic = "Онлайн статистика";
            public static string DoYouWantToExit = "Вы действительно хотите выйти из программы?";
            /// <summary>
            /// The Russian Google service toggle texts, mirroring the English set.
            /// </summary>
            public static string DoDisableGoogleService = "Отключить google game service";
            public static string DoEnableGoogleService = "Включить google game service";
            public static string DisablingGoogleService = "Отключение google games";
            public static string EnablingGoogleService = "Включение google games";
            public static string DoYouWantDisableGoogleService = "Вы действительно хотите отключить сервис google games?\r\nПри его отключение вы не сможете просматривать онлайн-таблицу лидеров, а так же ваши результаты не будут туда попадать.";
            public static string DoYouWantEnableGoogleService = "Подтвердите включение сервиса google games?\r\nС данными сервисом вы сможете просматривать и попасть в онлайн-таблицу лидеров.";
            public static string ProffesionalMode = "Проффессиональный режим";
            public static string StandardMode = "Стандартный режим";
            public static string Information = "Информация";
            /// <summary>
            /// The professional-mode explanation with the 15-against-5 attempt counts, repeated in
            /// DoYouWantSwitchToProMode below.
            /// </summary>
            public static string ThisFunctionOnlyInPremiumProMode = "Данная функция доступна только в премиум аккаунте. \r\n\r\nВ профессиональном режиме в каждом раунде(замере) 15 попыток вместо 5.\r\nИграя в профессиональном режиме, ваши результаты учитываются сразу для обоих таблиц лидеров, а именно: таблицу лидеров(по 5 попыток) и отдельную таблицу лидеров(доступную только в профессиональном режиме) по 15 попыток.";
            public static string DoYouWantSwitchToProMode = "Подтвердите переключение на профессиональный режим!\r\n\r\nВ профессиональном режиме в каждом раунде(замере) 15 попыток вместо 5.\r\nИграя в профессиональном режиме, ваши результаты учитываются сразу для обоих таблиц лидеров, а именно: таблицу лидеров(по 5 попыток) и отдельную таблицу лидеров(доступную только в профессиональном режиме) по 15 попыток.";
            public static string DoYouWantSwitchToStandardMode = "Подтвердите переключение на стандартный режим!\r\n\r\nВ стандартном режиме в каждом раунде(замере) 5 попыток.\r\nИграя в стандартном режиме, ваши результаты не будут учитываться в специональной таблице лидеров(доступной только в профессиональном режиме) по 15 попыток.";
            public static string SwithingMode = "Переключение режима";
            public static string Swith = "Переключить";
            public static string ModeChangedOk = "Режим успешно переключен";
            public static string ChangeStyle = "Изменить оформление";
            public static string SwitchStyle = "Выбор оформления";
            public static string ThisFunctionOnlyInPremium = "Данная функция доступна только в премиум аккаунте.";
            /// <summary>
            /// The Russian theme names. The first is marked as the main theme.
            /// </summary>
            public static string Theme1 = "Тема 1 (Основная)";
            public static string Theme2 = "Тема 2";
            public static string LangaugeApp = "Язык программы";
            public static string Settings = "Настройки";
            public static string ErrorGetProduct = "Ошибка получения продукта";
            public static string ProductGetOk = "Покупка прошла успешно!\r\nТовар приобретен.";
            public static string ErrorInPayProduct = "Ошибка при оплате продукта";
            public static string ErrorInConfirmProduct = "Ошибка при подтверждении покупки";
            public static string ErrorConnectToGoogleService = "Произошла ошибка в процессе установки соединения с онлайн-сервисом игр";
            public static string Back = "Назад";
            public static string Menu = "Меню";
            public static string ConnectToGoogleService = "Подключено к Game Service";
            public static string GoogleAcc = "Аккаунт google:";
            public static string IosAcc = "Аккаунт apple:";
            public static string AuthGoogleService = "Авторизация в google games";
            public static string AuthAppleService = "Авторизация в apple games";
            public static string AuthImpossibleGSIsDisabled = "Google games сервис отключен в настройках.\r\nАвторизация невозможна.\r\nВключите в настойках программы google games сервис для авторизации.";
            public static string SettingsGoogleService = "Настройка активного аккаунта";
            /// <summary>
            /// The five Russian leaderboard titles. The two sound-mode titles use a shorter lead
            /// word than the others.
            /// </summary>
            public static string LeaderboardReact = "Всемирная таблица лидеров - лучшая реакция";
            public static string ForViewLeaderboardNeedAuth = "Для просмотра таблицы лидеров необходимо авторизоваться в Google Play Games.";
            public static string LeaderboardTry = "Всемирная таблица лидеров - лучшая попытка";
            public static string LeaderboardPro = "Всемирная таблица лидеров - лучшая реакция в профессиональном режиме";
            public static string LeaderboardSoundTry = "Лидеры - лучшая попытка в режиме восприятия на слух";
            public static string LeaderboardSound = "Лидеры - лучшая реакция в режиме восприятия на слух";
            public static string ForViewLeaderboardProNeedAuth = "Для просмотра таблицы лидеров в профессиональном режиме необходимо авторизоваться в Google Play Games.";
            public static string Achievements = "Достижения";
            public static string ForViewAchievementsNeedAuth = "Для просмотра ваших достижений необходимо авторизоваться в Google Play Games.";
            public static string TopIsEmpty = "Список рекордов пуст.";
            /// <summary>
            /// "Топ " + a count + LocalTopsReact or LocalTopsTry forms the two-line local-records
            /// heading.
            /// </summary>
            public static string Top = "Топ ";
            public static string LocalTopsReact = " локальных рекордов\r\n<<' Лучшая реакция '>>.";
            public static string LocalTopsTry = " локальных рекордов\r\n<<' Лучшая попытка '>>";
            public static string Name = "Имя";
            public static string DetailStatistic = "Детальная статистика локального пользователя";
            public static string BestTry = "Лучшая попытка";
            public static string CountRounds = "Кол-во раундов (замерений)";
            public static string StatisticLocalUser = "Статистика локального пользователя";
            public static string Top10React = "ТОП-10 'Реакция' - локальные рекорды";
            public static string Top10Try = "ТОП-10 'Попытка' - локальные рекорды";
            /// <summary>
            /// The restart notice shown before a language change.
            /// </summary>
            public static string AskBeforeChangeLanguage = "Чтобы изменения вступили в силу необходимо перезапустить программу. Продолжить?";
            /// <summary>
            /// The language menu names, written in Russian.
            /// </summary>
            public static string Russian = "Русский";
            public static string English = "Английский";
            public static string _From = "От";
            public static string _To = "До";
            /// <summary>
            /// Copied on every platform. It asks the user to sign in to a Google account.
            /// </summary>
            public static string IosInfoMsgToConnectGoogleGames = "Для авторизации в онлайн сервисе игры(таблица лидеров, достижений) используется Goolge Game Service. Пожалуйста, авторизуйтесь в вашем Google аккаунте...";
            public static string AuthGoogleServiceForIos = "Авторизоваться в google games";
            public static string ChangeViewSettings = "Настройки видимости";
            public static string PrivacyPolicy = "Политика конфиденциальности";
            /// <summary>
            /// Empty, so Lang.PrivacyPolicyFullDescription stays empty after InitLangRu.
            /// </summary>
            public static string PrivacyPolicyFullDescription = "";
            public static string ByContinuingYouAgreeWithThePrivacyPolicy = "Используя это приложение вы соглашаетесь с политикой конфиденциальности";
        }
    }
}

/*
 * Holds one parsed message with its display rules plus how often and when it was last shown, and
 * decides in IsValid whether it may be shown now. IsValid checks fields, count, package, interval,
 * ad settings, language and build number in turn, and returns false on the first failure or on any
 * exception.
 */
using Reaction;
using System;
using Xamarin.Forms;

namespace EnglishTranslatorReader.MessagesListener
{
    public class ReceivedMessages
    {
        public string TxtMsg { get; private set; }

        public string PackageName { get; private set; }

        /// <summary>
        /// The default Any is overwritten by the constructor; checks compare lowercased values
        /// against AnyCode.
        /// </summary>
        public string LangCode { get; private set; } = "Any";

        public static readonly string AnyCode = "any";

        public string UrlToOpen { get; private set; }

        public bool IsQuestion { get; private set; }

        public bool ShowAtStartup { get; private set; }

        public int IntervalToShowInMinutes { get; private set; }

        public int MaxCountToShow { get; private set; }

        public AppStoreId AppStoreId { get; private set; }

        public string AppVersionRange { get; private set; }

        /// <summary>
        /// Increased by MessageProcessor each time the message is shown.
        /// </summary>
        public int CurrentCount { get; set; }

        /// <summary>
        /// Minutes since DateTime ticks began; 0 until first shown, so the interval check passes
        /// the first time.
        /// </summary>
        public double LastTimeShown { get; set; }

        public bool IsAd { get; set; }

        public ReceivedMessages(string txtMsg, string packageName, string urlToOpen, bool isQuestion, bool showAtStartup,
            int intervalToShowInMinutes, int maxCountToShow, AppStoreId appStoreId,  string langCode, string appVersionRange, bool isAd)
        {
            TxtMsg = txtMsg;
            PackageName = packageName;
            UrlToOpen = urlToOpen;
            IsQuestion = isQuestion;
            ShowAtStartup = showAtStartup;
            IntervalToShowInMinutes = intervalToShowInMinutes;
            MaxCountToShow = maxCountToShow;
            AppStoreId = appStoreId;
            LangCode = langCode;
            AppVersionRange = appVersionRange;
            IsAd = isAd;
        }

        /// <summary>
        /// Check if message is valid
        /// </summary>
        public bool IsValid()
        {
            try
            {
                if (string.IsNullOrEmpty(TxtMsg) || string.IsNullOrEmpty(PackageName)
                    || string.IsNullOrEmpty(LangCode) || string.IsNullOrEmpty(AppVersionRange) 
                    || IntervalToShowInMinutes < 4 || MaxCountToShow < 0) //security
                {
                    return false;
                }

                // A maximum of 0 means the message never shows.
                if (CurrentCount >= MaxCountToShow)
                {
                    return false;
                }

                // Package all matches any app; otherwise it must equal this app's package name,
                // ignoring case.
                if (PackageName.ToLower() != "all" && PackageName.ToLower() != App.native.GetPackageName().ToLower())
                {
                    return false;
                }

                // Example: shown at minute 1000 with a 60-minute interval, it is valid again only
                // from minute 1060.
                if (TimeSpan.FromTicks(DateTime.Now.Ticks).TotalMinutes - LastTimeShown < IntervalToShowInMinutes)
                {
                    return false;
                }

                if (IsAd)
                {
                    if (App.DisableAd || App.PremiumAcc)
                    {
                        return false;
                    }
                }

                #region LangCode checks
                // The comparison language is the app's, cut to two letters: "eng" to "en".
                if (!string.IsNullOrEmpty(App.AppProfile.CurLang))
                {
                    string code = App.AppProfile.CurLang;
                    if (code.Length > 2)
                    {
                        code = code.Substring(0, 2);
                    }

                    if (LangCode.ToLower() != AnyCode && LangCode.ToLower() != code.ToLower())
                    {
                        return false;
                    }
                }
                #endregion

                #region appVersionRange
                // Ranges are build numbers: 100-200 allows 100 to 200 inclusive, -150 allows up to
                // 150, and 120 or 120- allows 120 and above. A non-number makes int.Parse throw,
                // so the message is invalid.
                if (AppVersionRange.ToLower() != AnyCode)
                {
                    string[] tokens = AppVersionRange.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // More than one dash, as in 1-2-3, gives three tokens and is rejected.
                    if (tokens == null || tokens.Length < 1 || tokens.Length > 2)
                    {
                        return false;
                    }

                    int start = int.MinValue; //by default
                    int end = int.MaxValue; //by default
                    if (tokens.Length == 2)
                    {
                        start = int.Parse(tokens[0]);
                        end = int.Parse(tokens[1]);
                    }
                    else
                    {
                        if (AppVersionRange.StartsWith("-")) //<=
                        {
                            end = int.Parse(tokens[0]);
                        }
                        else //>=
                        {
                            start = int.Parse(tokens[0]);
                        }
                    }

                    int buildNum = App.native.GetAppVersion();
                    if (buildNum > end)
                    {
                        return false;
                    }

                    if (buildNum < start)
                    {
                        return false;
                    }
                }
                #endregion

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

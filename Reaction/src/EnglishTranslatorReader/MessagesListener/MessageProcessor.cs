/*
 * Downloads a text list of in-app messages, parses each line into a ReceivedMessages record, and
 * shows the eligible ones as alerts on the main thread. InitializeMsgService returns early while
 * another call is running or once App.MsgProcessor is set. Otherwise it waits 10 seconds, fetches
 * the list, stores the processor and shows startup messages, then after another 150 seconds starts
 * a repeating three-minute timer. Each pass asks every message whether it may show now, and a
 * shown message updates its own count and last-shown time, so the same objects carry state across
 * passes. Parse and display failures are swallowed, so they only skip that message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Diagnostics;
using Xamarin.Forms;
using Reaction;
using PlayMarketApp.MsgListener;

namespace EnglishTranslatorReader.MessagesListener
{
    public class MessageProcessor
    {
        /// <summary>
        /// Parsed messages, filled only by the constructor and read by every processing pass in
        /// this order.
        /// </summary>
        List<ReceivedMessages> msgsToProcess = new List<ReceivedMessages>();
        /// <summary>
        /// Guards InitializeMsgService against overlapping runs; it stays true through both delays,
        /// so a second call in that window returns at once.
        /// </summary>
        static volatile bool IsInitializing = false;

        /// <summary>
        /// Parses one message per line, with '|'-separated fields: text, package, URL, q or other,
        /// s or other, interval in minutes, max count, then optional store, language, version range
        /// and ad flag. For example Hi\nthere|all|-|q|s|60|3 gives a two-line question for any
        /// package, shown at startup, at most three times, at least 60 minutes apart. Empty fields
        /// are dropped by the split, which shifts later fields, so '-' serves as the placeholder.
        /// </summary>
        public MessageProcessor(string inputData)
        {
            if (string.IsNullOrEmpty(inputData))
            {
                return;
            }

            string[] tokens = inputData.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens == null || tokens.Length == 0)
            {
                return;
            }

            foreach (string token in tokens)
            {
                try
                {
                    // Lines starting with // are comments in the list.
                    if (string.IsNullOrEmpty(token) || token.StartsWith("//"))
                    {
                        continue;
                    }

                    string[] parts = token.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    // At least seven fields are required; shorter lines are skipped.
                    if (parts.Length < 7)
                    {
                        continue;
                    }

                    // The two characters backslash and n in the text become real line breaks.
                    string msgText = parts[0].Replace("\\n", Environment.NewLine);
                    string packageName = parts[1];
                    string urlToOpen = parts[2];
                    if (parts[3] == null || parts[4] == null)
                    {
                        continue;
                    }

                    bool isQuestion = parts[3].ToLower() == "q";
                    bool showAtStartUp = parts[4].ToLower() == "s";
                    // An empty or '-' interval means 9999 minutes; a non-numeric interval or count
                    // throws, and the catch below skips just this line.
                    int intervalInMinutesToShow = string.IsNullOrEmpty(parts[5]) || parts[5] == "-" ? 9999 : int.Parse(parts[5]);
                    int maxCountToShow = int.Parse(parts[6]);


                    if (string.IsNullOrEmpty(msgText))
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(packageName))
                    {
                        continue;
                    }

                    // Intervals under four minutes and negative counts are rejected here and again
                    // in IsValid.
                    if (intervalInMinutesToShow < 4) //minutes
                    {
                        continue;
                    }

                    if (maxCountToShow < 0)
                    {
                        continue;
                    }

                    // '-' means no URL, so the alert only shows text.
                    if (string.IsNullOrEmpty(urlToOpen) || urlToOpen == "-")
                    {
                        urlToOpen = string.Empty;
                    }

                    AppStoreId appStoreId = AppStoreId.All;
                    string langCode = ReceivedMessages.AnyCode;
                    string appVersionRange = ReceivedMessages.AnyCode;
                    bool isAd = false;

                    // Store code 'g' or 'h' selects one store; any other value leaves All.
                    if (parts.Length >= 8 && !string.IsNullOrEmpty(parts[7])) //appstoreid
                    {
                        {
                            if (parts[7].ToLower() == "g")
                            {
                                appStoreId = AppStoreId.GooglePlayMarket;
                            }
                            else if (parts[7].ToLower() == "h")
                            {
                                appStoreId = AppStoreId.HuaweiAppStore;
                            }
                        }
                    }

                    // Only the first two letters are kept, lowercased, so ENG becomes en.
                    if (parts.Length >= 9 && !string.IsNullOrEmpty(parts[8]) && parts[8] != "-" && parts[8].Length >= 2) //langCode
                    {
                        langCode = parts[8].Substring(0, 2).ToLower();
                    }

                    if (parts.Length >= 10 && !string.IsNullOrEmpty(parts[9]) && parts[9] != "-") //appVersionRange
                    {
                        appVersionRange = parts[9];
                    }

                    if (parts.Length >= 11 && !string.IsNullOrEmpty(parts[10]) && parts[10] != "-") //isAd
                    {
                        // Only values bool.TryParse accepts, such as true, mark an ad; anything
                        // else leaves false.
                        if (!bool.TryParse(parts[10], out isAd))
                        {
                            isAd = false;
                        }
                    }

                    ReceivedMessages currentMessage = new ReceivedMessages(msgText, packageName, urlToOpen, isQuestion, showAtStartUp, intervalInMinutesToShow, maxCountToShow, appStoreId, langCode, appVersionRange, isAd);
                    msgsToProcess.Add(currentMessage);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Initialize messages processor
        /// </summary>
        /// <returns></returns>
        public static async Task InitializeMsgService()
        {
            if (IsInitializing)
            {
                return;
            }

            try
            {
                IsInitializing = true;

                // Once a processor is stored, later calls return without downloading again.
                if (App.MsgProcessor != null)
                {
                    return;
                }

                if (!App.native.isOnline())
                {
                    return;
                }

                // The online check happens before this 10-second wait, not after it.
                await Task.Delay(10000);

                string resultDownload = await InternetHelpers.GetRequestFast("https://messages.example/received_messages.txt");
                if (string.IsNullOrEmpty(resultDownload))
                {
                    return;
                }

                MessageProcessor mp = new MessageProcessor(resultDownload);
                if (mp == null)
                {
                    return;
                }
                // Stored before startup processing, which shows only messages flagged for startup.
                App.MsgProcessor = mp;
                App.MsgProcessor.ProcessMsgs(true);

                #region Additional timers
                // Repeating passes begin about 150 seconds after the startup pass.
                await Task.Delay(150000);
                App.MsgProcessor.SetupTimers();
                #endregion
            }
            catch
            {
                return;
            }
            finally
            {
                IsInitializing = false;
            }
        }

        public void SetupTimers()
        {
            try
            {
                // With no parsed messages no timer is started.
                if (msgsToProcess == null || msgsToProcess.Count <= 0)
                {
                    return;
                }

                var action = new Action(() => 
                {
                    try
                    {
                        // Returning true keeps the timer running, so ProcessMsgs(false) runs every
                        // three minutes for the life of the app; each message's own interval and
                        // count decide whether it shows.
                        Device.StartTimer(TimeSpan.FromMinutes(3), () =>
                        {
                            try
                            {
                                ProcessMsgs(false);
                            }
                            catch
                            {

                            }

                            return true;
                        });
                    }
                    catch
                    {

                    }
                });

                Task.Factory.StartNew(action);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Process messages
        /// </summary>
        /// <param name="isStartup">at startup?</param>
        /// <returns></returns>
        public void ProcessMsgs(bool isStartup)
        {
            try
            {
                if (msgsToProcess == null || msgsToProcess.Count <= 0)
                {
                    return;
                }

                foreach (ReceivedMessages msg in msgsToProcess)
                {
                    try
                    {
                        if (msg == null || !msg.IsValid())
                        {
                            continue;
                        }

                        // The startup pass considers only messages marked 's'; timer passes
                        // consider all.
                        if (isStartup && !msg.ShowAtStartup)
                        {
                            continue;
                        }

                        // While App.InProgress is set, the message is deferred to a background
                        // task that polls every three seconds and shows it once the flag clears;
                        // ProcessMsg checks validity again at that point.
                        if (App.InProgress)
                        {
                            var action = new Func<Task>(async () => 
                            {
                                try
                                {
                                    do
                                    {
                                        await Task.Delay(3 * 1000); //3 sec
                                    }
                                    while (App.InProgress);

                                    ProcessMsg(msg);
                                }
                                catch 
                                { 
                                
                                }
                            });

                            Task.Factory.StartNew(action);
                        }
                        else
                        {
                            ProcessMsg(msg);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Schedules the alert on the main thread and returns at once; the count and last-shown
        /// time are updated right after scheduling, before the user sees the alert, so a following
        /// pass will not show it again meanwhile.
        /// </summary>
        private void ProcessMsg(ReceivedMessages msg)
        {
            try
            {
                if (msg == null)
                {
                    return;
                }

                if (!msg.IsValid())
                {
                    return;
                }

                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        if (App.StartPage == null)
                        {
                            return;
                        }

                        bool needToContinue = true;  
                        if (msg.IsQuestion)
                        {
                            // For a question, choosing No skips the URL action; a plain alert
                            // always goes on to it.
                            needToContinue = await App.StartPage?.DisplayAlert(Lang.Info, msg.TxtMsg, Lang.Yes, Lang.No);
                        }
                        else
                        {
                            await App.StartPage?.DisplayAlert(Lang.Info, msg.TxtMsg, "Ok"); //just alert
                        }

                        // Time is stored as minutes since DateTime ticks began, matching the check
                        // in IsValid; setting it again after the alert closes makes the interval
                        // count from dismissal.
                        msg.LastTimeShown = TimeSpan.FromTicks(DateTime.Now.Ticks).TotalMinutes;
                        if (needToContinue && !string.IsNullOrEmpty(msg.UrlToOpen))
                        {
                            // The value close, in any letter case, closes the app instead of
                            // opening a link.
                            if (msg.UrlToOpen.ToLower() == "close")
                            {
                                Reaction.App.native.CloseApp();
                                return;
                            }

                            Device.OpenUri(new Uri(msg.UrlToOpen));
                        }
                    }
                    catch
                    {
                    }
                });

                msg.CurrentCount++;
                msg.LastTimeShown = TimeSpan.FromTicks(DateTime.Now.Ticks).TotalMinutes;
            }
            catch
            {

            }
        }
    }
}

/*
 * Checks how the app shows served messages. One test points the app at a sample message file
 * through the REACTION_MESSAGES environment variable, then answers each information dialog in turn
 * and records its text. The other test passes pipe-separated message lines straight to
 * MessageProcessor and checks what appears on a first pass and on a repeat pass. It also covers
 * the ad-free flag, a language restriction and a closing question.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EnglishTranslatorReader.MessagesListener;
using StandIn;
using Xunit;
using static Reaction.Tests.TestPhone;

namespace Reaction.Tests
{
    public class MessagesTests
    {
        /// <summary>
        /// Four levels up from the test binaries' folder, so the path depends on where the build
        /// puts its output.
        /// </summary>
        static string Sample { get { return Path.Combine(AppContext.BaseDirectory, "../../../../stubs/messages.txt"); } }

        [Fact]
        public void TheServedMessagesValidForThisAppAreShownAtStart()
        {
            FirstStart();
            // Set before Start so the new app process reads the sample file. The finally block
            // clears it so later tests start without it.
            Environment.SetEnvironmentVariable("REACTION_MESSAGES", Sample);
            try
            {
                Start();
                var shown = new List<string>();
                // The loop ends when no information dialog appears within 15 seconds, which is how
                // the test knows the last message has been handled.
                while (Phone.WaitFor(() => Phone.Screen.StartsWith("-- Information --"), 15000))
                {
                    shown.Add(Phone.Screen.Split('\n')[1].Trim());
                    // The seventh dialog, the privacy question, gets "Yes", which produces the
                    // open note checked below. The eighth, "Close the app?", ends in "?" and gets
                    // "No", so the app stays alive. Plain notices get "1".
                    Do(shown.Count == 7 ? "Yes" : shown[^1].EndsWith("?") ? "No" : "1");
                }
                Assert.Equal(new[] { "Hello from the sample server!", "For this app only.", "Versions up to 200: shown.", "Version 150 and later: shown.", "Versions 100 to 200: shown.", "An ad: hidden when ad-free or premium.", "Read the privacy policy?", "Close the app?" }, shown);
                Assert.Contains("open: https://privacy.example/", Phone.Notes);
            }
            finally
            {
                Environment.SetEnvironmentVariable("REACTION_MESSAGES", null);
            }
        }

        [Fact]
        public void AMessageKeepsItsCountIntervalAdAndLanguageRulesAndCloseClosesTheApp()
        {
            FirstStart();
            // The second pass below must leave the test screen showing. So "Once." and "Every 4
            // minutes." are not repeated straight away, and the ad line never shows while
            // DisableAd is set.
            var messages = new MessageProcessor("Once.|all|-|-|s|4|1\nEvery 4 minutes.|all|-|-|s|4|5\nAn ad.|all|-|-|s|4|5|g|-|-|true");
            App.DisableAd = true;
            OnMain(() => messages.ProcessMsgs(false));
            Assert.True(Shows("Once."));
            Do("1");
            Assert.True(Shows("Every 4 minutes."));
            Do("1");
            OnMain(() => messages.ProcessMsgs(false));
            Assert.True(Shows("box: Gray"));

            // Russian is made the current language first, so the message restricted by "ru"
            // qualifies.
            App.AppProfile.CurLang = App.Lang_Ru;
            OnMain(() => new MessageProcessor("Only in Russian.|all|-|-|s|4|1|g|ru").ProcessMsgs(true));
            Assert.True(Shows("Only in Russian."));
            Do("1");

            // Answering "Yes" to this closing message ends the app process.
            OnMain(() => new MessageProcessor("Quit now?|com.fix.reaction|close|q|s|4|1").ProcessMsgs(true));
            Assert.True(Shows("Quit now?"));
            Do("Yes");
            Assert.False(Phone.Alive);
        }
    }
}

/*
 * Tests the Play Games connection from the online page, score submission after a full round, and
 * the ad banner. Each test drives the test phone's network switch with "net on" and "net off" or
 * Phone.Online. It reads toasts back from Phone.Notes. It reads submitted bests from
 * Leaderboards.Best and unlocks from Achievements.Unlocked.
 */
using System;
using Android.Gms.Games;
using StandIn;
using Xunit;
using static Reaction.Tests.TestPhone;

namespace Reaction.Tests
{
    public class OnlineTests
    {
        [Fact]
        public void TheOnlinePageConnectsAndOpensThePlayGamesScreens()
        {
            NewPhone();
            // The phone starts offline, so the first visit to the online page shows the
            // not-connected state and the leaderboard asks for a login.
            Phone.Online = false;
            Start();
            Choose("English");
            Do("tap online-stat.png");
            Assert.True(Shows("Google Account is not connected."));
            Do("tap World leaderboard - best reaction");
            Assert.True(Shows("To view the leaderboard need to log in"));
            Do("1");
            Do("net on");
            Do("tap Log in google games");
            // The connected account name is expected to be the local user name of the machine
            // running the tests.
            Assert.True(Shows("Account google:" + Environment.UserName));
            Assert.Contains("toast: Connected to Game Service", Phone.Notes);

            Do("tap online-stat.png");
            Assert.True(Shows("[Configuring Active Account]"));
            Assert.DoesNotContain("[Log in google games]", Phone.Screen);
            Do("tap World leaderboard - best reaction");
            Assert.True(Shows("== Leaderboard " + App.LeaderBoardID + " =="));
            Do("back");
            Do("tap Achievements");
            Assert.True(Shows("== Achievements =="));
            Do("back");
            Do("tap Configuring Active Account");
            Assert.True(Shows("Signed in as " + Environment.UserName));
            Do("Sign out");
            // Signing out while online is expected to produce a second connect toast, so the count
            // is waited for rather than read once.
            Assert.True(Phone.WaitFor(() => Phone.Notes.FindAll(n => n == "toast: Connected to Game Service").Count == 2));

            // Signed out while offline, the page opened from the start page connects again.
            Do("tap Configuring Active Account");
            // Network is cut before signing out, so this time no reconnect can happen until the
            // online page is opened again at 114.
            Do("net off");
            Do("Sign out");
            Assert.True(Shows("Google Account is not connected."));
            Do("back");
            Do("net on");
            Do("tap online-stat.png");
            Assert.True(Phone.WaitFor(() => Phone.Notes.FindAll(n => n == "toast: Connected to Game Service").Count == 3));
        }

        [Fact]
        public void ScoresOfTriesAndRoundsAreSubmittedAndUnlockTheirAwards()
        {
            FirstStart();
            Assert.True(Shows("Account google:"));
            // Five tries make one round at the default of five tries per round, which ends in the
            // final-value dialog.
            for (int i = 0; i < 5; i++)
                PlayTry();
            Assert.True(Shows("-- The final value --"));
            Do("1");
            // The try leaderboard and the main leaderboard are checked against separate upper
            // bounds, one ten times the other.
            Assert.True(Leaderboards.Best[App.LeaderBoardID_BTry] < 230);
            Assert.True(Leaderboards.Best[App.LeaderBoardID] < 2300);
            // The top-30 award can arrive after the dialog closes, so it is waited for. The subset
            // check then needs all five awards together.
            Assert.True(Phone.WaitFor(() => Achievements.Unlocked.Contains(App.OnlineAwardTop30), 5000));
            Assert.Subset(Achievements.Unlocked, new System.Collections.Generic.HashSet<string> { App.OnlineAwardTry1, App.OnlineAwardReact1, App.OnlineAwardTop30, App.OnlineAwardTop300, App.OnlineAwardTop3000 });
        }

        [Fact]
        public void TheBannerIsShownAndItsOpensCountedUnlessAdFree()
        {
            FirstStart();
            Do("tap ad banner");
            Assert.Equal(1, App.AdBannerClickedCount);
            // The ad-free purchase is granted before the restart, so the start finds it and no
            // banner is drawn.
            Plugin.InAppBilling.InAppBillingImplementation.GivePurchase(App.SKU_Disable_Ad);
            Start();
            Assert.True(Shows("box: Gray"));
            Assert.DoesNotContain("ad banner", Phone.Screen);
        }
    }
}

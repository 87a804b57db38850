/*
 * Walks the local statistics, settings, info and menu pages of a freshly started app by tapping
 * through them and reading the screen text. The tests cover the refusals that non-premium users
 * get and the config flag written when the game service is disabled. They also cover the language
 * change, which ends the process and takes effect on the next Start. Finally they check the
 * portrait and landscape layout of the try list and the exit and rating prompts counted across
 * starts.
 */
using StandIn;
using Xunit;
using static Reaction.Tests.TestPhone;

namespace Reaction.Tests
{
    public class PagesTests
    {
        [Fact]
        public void LocalStatisticsShowTheUserAndBothTopLists()
        {
            FirstStart();
            PlayTry();
            Do("tap statistics.png");
            // After one try there is a best attempt, but no round has been completed, so the
            // measured round count stays 0.
            Assert.Contains("Detailed stats local user {'Unnamed'}", Phone.Screen);
            Assert.Matches(@"Best Attempt: 0\.\d+", Phone.Screen);
            Assert.Contains("Number of rounds (measured): 0", Phone.Screen);
            Do("tab 2");
            // Tab 2 lists round results, which are still empty. Tab 3 lists tries, where the
            // single try is №1 with three decimals.
            Assert.Contains("Top list is empty.", Phone.Screen);
            Do("tab 3");
            Assert.Matches(@"№1: 0\.\d{3} \| Name: Unnamed", Phone.Screen);
            Do("tap ←Back");

            // The same statistics page is also reached through the settings Statistics tab.
            Do("tap settings.png");
            Do("tab Statistics");
            Do("tap Local statistics");
            Assert.True(Shows("Detailed stats local user {'Unnamed'}"));
        }

        [Fact]
        public void SettingsChangeTheLanguageAndTheServiceAndRefuseThePremiumModes()
        {
            FirstStart();
            Do("tap settings.png");
            // Each of the three premium-only features is refused with its own message, dismissed
            // with "1".
            Do("tap Change to Sound mode");
            Assert.True(Shows("The sound mode is available only in premium."));
            Do("1");
            Do("tap Change to Professional Mode");
            Assert.True(Shows("This function is available only in the premium account."));
            Do("1");
            Do("tap Change Theme");
            Assert.True(Shows("This feature is available only in the premium account."));
            Do("1");

            // Confirming flips the button to Enable and writes GSGDisable as True into config.xml.
            Do("tap Disable google game service");
            Do("Yes");
            Assert.True(Shows("[Enable google game service]"));
            Assert.Contains("<GSGDisable>True</GSGDisable>", Config);

            Do("tap Language program");
            Do("Russian");
            // Confirming the restart ends the process. The next Start must show Russian text
            // without asking for the language again.
            Assert.True(Shows("To apply the changes the program will be restarted."));
            Do("Yes");
            Assert.False(Phone.Alive);
            Start();
            Assert.True(Shows("Лучшая реакция"));
        }

        [Fact]
        public void TheInfoPageShowsBandsAlertsPrivacyAndVersion()
        {
            FirstStart();
            Do("tap help.png");
            Assert.Contains("0.215 - 0.230", Phone.Screen);
            Assert.Contains("v1.5 Plus", Phone.Screen);
            Do("tap More");
            Assert.True(Shows("-- The rate of reaction at the famous athletes --"));
            Do("1");
            Do("tap Sound mode Information");
            Assert.True(Shows("slower to ~0.075"));
            Do("1");
            Do("tap Privacy policy");
            Assert.True(Shows("By using this application, you agree with the privacy policy"));
            // The second tap hits the button inside the policy dialog, which records an open note.
            Do("tap Privacy policy");
            Assert.Contains("open: https://privacy.example/", Phone.Notes);
            Do("tap Ok");
            Assert.True(Shows("v1.5 Plus"));
        }

        [Fact]
        public void BackAsksBeforeExitMenuOffersSettingsRotationRelaysAndTheThirdStartAsksForARating()
        {
            FirstStart();
            // The first menu is closed with back, which must not bring up the exit question, and
            // is then reopened.
            Do("menu");
            Do("back");
            Do("menu");
            Assert.True(Shows("-- Menu --"));
            Do("Settings");
            Assert.True(Shows("tabs: 1 Settings* | 2 Extra"));
            // On the settings page the menu offers "1. Back", which returns to the test screen.
            Do("menu");
            Assert.True(Shows("1. Back"));
            Do("1");
            Assert.True(Shows("box: Gray"));

            PlayTry();
            PlayTry();
            // In portrait each attempt sits on its own indented line.
            Assert.True(Shows("Attempt №1 of 5 : 0.") && Shows("\n    Attempt №2"));
            Do("rotate");
            // After rotating, attempts run on one line separated by semicolons.
            Assert.True(Shows("; Attempt №2"));
            Assert.Contains("  ;  Average reaction time:", Phone.Screen);
            // No zero average is printed after rotating.
            Assert.DoesNotContain("0.0000", Phone.Screen);

            Do("back");
            Assert.True(Shows("Are you sure you want to exit the program?"));
            Do("No");
            Assert.True(Phone.Alive);
            Do("back");
            Do("Yes");
            Assert.False(Phone.Alive);

            // Counting the start inside FirstStart, this is the second start and shows the test
            // screen. The third start shows the rating request.
            Start();
            Assert.True(Shows("box: Gray"));
            Start();
            Assert.True(Shows("Help develop an application!"));
        }
    }
}

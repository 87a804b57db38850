/*
 * Plays whole rounds on the test screen and checks the dialogs, the screen text and the saved
 * config.xml. One test plays five tries and checks the final-value dialog, the summary lines, the
 * saved counts, bests and top lists, and the statistics entry. The other releases the box too
 * early, which brings up a warning and clears the round, then checks that the reset icon also
 * clears it.
 */
using System.Text.RegularExpressions;
using StandIn;
using Xunit;
using static Reaction.Tests.TestPhone;

namespace Reaction.Tests
{
    public class RoundTests
    {
        [Fact]
        public void ARoundOfFiveTriesIsGradedAveragedAndSaved()
        {
            FirstStart();
            // A best round with MathRoundParam's five digits, kept when a try beats the best try.
            OnMain(() => { var user = App.AppProfile.listsUser[0]; user.BestResul = 0.01234; App.AppProfile.listsUser[0] = user; });
            // Each of the first four tries must show its own "Attempt №i of 5" line before the
            // next one is played.
            for (int i = 1; i <= 4; i++)
            {
                PlayTry();
                Assert.True(Shows("Attempt №" + i + " of 5 : 0."));
            }
            PlayTry();
            Assert.True(Shows("-- The final value --"));
            // The round average is shown with four decimals, followed by its grade word.
            Assert.Matches(@"Your reaction to this round \(average\) ~ 0\.\d{4} milliseconds\. \(\w+", Phone.Screen);
            Do("1");
            Assert.True(Shows("5/5"));
            Assert.Contains("Attempt №5 of 5 : 0.", Phone.Screen);
            Assert.Matches(@"The best reaction time: 0\.\d{4}\s+Average reaction time:0\.\d{4}", Phone.Screen);
            Assert.Contains("Average~0.", Phone.Screen);

            string config = Config;
            Assert.Contains("<Count>1</Count>", config);
            // The preset round best is kept with all five digits, since a real round average
            // cannot beat it.
            Assert.Contains("<Best>0.01234</Best>", config);
            Assert.Matches(@"<BestTry>0\.\d{1,4}</BestTry>", config);
            // The round top list gains one entry and the try top list gains five, one per try.
            Assert.Single(Regex.Matches(Regex.Match(config, "<BestList>.*</BestList>", RegexOptions.Singleline).Value, "<iteminfo>"));
            Assert.Equal(5, Regex.Matches(Regex.Match(config, "<BestListTry>.*</BestListTry>", RegexOptions.Singleline).Value, "<iteminfo>").Count);

            Do("tap statistics.png");
            Do("tab 2");
            Assert.Matches(@"№1: 0\.\d{4} \| Name: Unnamed", Phone.Screen);
        }

        [Fact]
        public void AnEarlyReleaseWarnsAndTheResetIconResetsTheRound()
        {
            FirstStart();
            PlayTry();
            Assert.True(Shows("1/5"));

            // The box is released while still yellow, before it turns red.
            Do("press box");
            Assert.True(Shows("box: Yellow"));
            Do("release box");
            Assert.True(Shows("-- WARNING --"));
            Assert.Contains("You let go / moved the finger in advance", Phone.Screen);
            Do("1");
            // The early release also clears the round, so the counter is back at 0/5 and the
            // earlier attempt is gone.
            Assert.True(Shows("0/5"));
            Assert.DoesNotContain("Attempt №1", Phone.Screen);

            PlayTry();
            Assert.True(Shows("Attempt №1 of 5"));
            // Tapping the reset icon clears the round the same way.
            Do("tap reset.png");
            Assert.True(Shows("0/5"));
            Assert.DoesNotContain("Attempt №1", Phone.Screen);
        }
    }
}

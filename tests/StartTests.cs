/*
 * Checks that the first start asks for the language and shows the privacy link, and that the next
 * start goes straight to the test screen in the chosen language.
 */
using StandIn;
using Xunit;
using static Reaction.Tests.TestPhone;

namespace Reaction.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartAsksTheLanguageAndTheNextStartUsesIt()
        {
            NewPhone();
            Start();
            Assert.Contains("Choose language", Phone.Screen);
            Do("tap Privacy policy");
            // The privacy link on the language page is recorded as an open note.
            Assert.Contains("open: https://reactiontest.example/privacy/", Phone.Notes);
            Do("tap Русский");
            Assert.True(Shows("Добро пожаловать"));
            Do("tap Продолжить");
            Assert.True(Shows("box: Gray"));

            // The restart keeps the data folder, so the saved language is used without asking
            // again.
            Start();
            Assert.True(Shows("box: Gray"));
            Assert.DoesNotContain("Choose language", Phone.Screen);
            Assert.Contains("Лучшая реакция", Phone.Screen);
        }
    }
}

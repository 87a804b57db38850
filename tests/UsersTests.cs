/*
 * Manages local users through the edit-user page and the change-user icon. The test covers the
 * refusals for an empty name, a long name, a repeated name and the user limit. It then removes
 * users and switches users, including in the middle of a round, and checks the saved CurName.
 */
using StandIn;
using Xunit;
using static Reaction.Tests.TestPhone;

namespace Reaction.Tests
{
    public class UsersTests
    {
        /// <summary>
        /// Types the name, taps Add, waits for the given refusal or the success message, and
        /// dismisses the dialog.
        /// </summary>
        static void Add(string name, string refusal = null)
        {
            Do("type entry " + name);
            Do("tap Add user");
            Assert.True(Shows(refusal ?? "User successfully added"));
            Do("1");
        }

        [Fact]
        public void UsersAreAddedWithinTheRulesSwitchedAndDeleted()
        {
            FirstStart();
            Do("tap edit-user.png");
            Do("tap Create new user");
            Do("tap Add user");
            Assert.True(Shows("You have not entered username!"));
            Do("1");
            // "Fifteen_letters" has 15 characters, one over the limit of 14.
            Add("Fifteen_letters", "Name is too long! Limitation of 14 characters");
            // "UNNAMED" is refused against the existing "Unnamed", so the name comparison ignores
            // case.
            Add("UNNAMED", "This user is already exist!");
            Add("Anna");
            Assert.True(Shows("Manage Local Users"));
            Do("tap Create new user");
            Add("Bob");
            Do("tap Create new user");
            // Three users now exist, which is the limit without premium.
            Assert.True(Shows("You have reached the limit on 3"));
            Do("1");

            Do("tap Remove user");
            Do("Bob");
            // Bob, the user added last, is the active one and cannot be removed.
            Assert.True(Shows("Failed to remove user! This user is the current (active)."));
            Do("1");
            Do("tap Change active user");
            Do("Unnamed");
            Assert.True(Shows("Active user changed"));
            Do("1");
            Do("tap Remove user");
            Do("Anna");
            Assert.True(Shows("Are you sure you want to delete the user 'Anna'?"));
            Do("Yes");
            Assert.True(Shows("User successfully deleted!"));
            Do("1");
            Assert.DoesNotContain("Anna", Config);

            Do("tap ←Back");
            Assert.True(Shows("box: Gray"));
            Assert.DoesNotContain("0.0000", Phone.Screen);
            PlayTry();
            Do("tap change-user.png");
            // Switching in the middle of a round needs a confirmation. It then resets the round
            // counter to 0/5 and saves Bob as the current name.
            Assert.True(Shows("The current round is not over yet!"));
            Do("Yes");
            Do("Bob");
            Assert.True(Shows("Active user changed"));
            Do("1");
            Assert.True(Shows("0/5"));
            Assert.Contains("Bob", Phone.Screen);
            Assert.Contains("<CurName>Bob</CurName>", Config);
        }
    }
}

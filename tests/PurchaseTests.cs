/*
 * Checks in-app purchases against a store with no purchases, and what purchases found at start
 * unlock. A purchase is granted with InAppBillingImplementation.GivePurchase before Start so the
 * app finds it while starting. The user limit is set asynchronously, so it is waited for. Premium
 * unlocks the modes and themes, hides the ad and owns all products. Ad-free and 100-users
 * purchases act alone and still leave premium features refused.
 */
using Plugin.InAppBilling;
using StandIn;
using Xunit;
using static Reaction.Tests.TestPhone;

namespace Reaction.Tests
{
    public class PurchaseTests
    {
        [Fact]
        public void TheUnpaidStoreRefusesEachPurchaseAndOfflineSaysSo()
        {
            FirstStart();
            Do("tap premium.png");
            // The premium icon opens the settings page with the Extra tab selected.
            Assert.True(Shows("tabs: 1 Settings | 2 Extra*"));
            // With nothing granted, each of the three products is refused with the same payment
            // error.
            foreach (string button in new[] { "Get Premium Account", "Disable advertisement", "Extend up to 100 users" })
            {
                Do("tap " + button);
                Assert.True(Shows("Error payment product"));
                Do("1");
            }
            // Offline the purchase fails earlier, with the no-Internet message instead.
            Do("net off");
            Do("tap Get Premium Account");
            Assert.True(Shows("You do not have access to the Internet."));
        }

        [Fact]
        public void PremiumFoundAtStartAllowsTheModesAndThemeHidesTheAdAndOwnsAll()
        {
            NewPhone();
            InAppBillingImplementation.GivePurchase(App.SKU_PremiumAC);
            Start();
            Choose("English");
            Assert.DoesNotContain("ad banner", Phone.Screen);
            // The premium user limit is applied after start, so it is waited for rather than read
            // once.
            Assert.True(Phone.WaitFor(() => App.MaxUsersCurrent == App.MaxUsersPremium));

            Do("tap settings.png");
            Do("tap Change to Sound mode");
            Do("Yes");
            Assert.True(Shows("[Change to Standard Mode]"));
            Do("tap Change to Standard Mode");
            Do("Yes");
            Do("tap Change to Professional Mode");
            Do("Yes");
            Do("tap Change Theme");
            Do("Theme 2");
            Assert.True(Shows("successfully"));
            Do("1");
            Do("tap Change Theme");
            Do("back");
            Do("tab 2");
            Assert.DoesNotContain("[Get Premium Account]", Phone.Screen);
            // Calls ByeProduct(1) directly on the main thread and shows its return code. For an
            // owned product it must report the purchase as already made.
            OnMain(() => App.settingsPageForTab.DisplayRetCode(App.native.ByeProduct(1)));
            Assert.True(Shows("You have already purchased this product!"));
            Do("1");
            Do("back");
            // The round counter now shows 15 tries, matching the Professional mode chosen above.
            Assert.True(Shows("0/15"));
            Assert.Contains("box: Green", Phone.Screen);
        }

        [Fact]
        public void AdOffAndOneHundredUsersFoundAtStartApplyWithoutPremium()
        {
            NewPhone();
            InAppBillingImplementation.GivePurchase(App.SKU_Disable_Ad);
            InAppBillingImplementation.GivePurchase(App.SKU_100Users);
            Start();
            Choose("English");
            Assert.DoesNotContain("ad banner", Phone.Screen);
            Assert.True(Phone.WaitFor(() => App.MaxUsersCurrent == App.MaxUsersPremium));
            Do("tap premium.png");
            // Premium is still offered, while the two products already owned are hidden.
            Assert.Contains("[Get Premium Account]", Phone.Screen);
            Assert.DoesNotContain("[Disable advertisement]", Phone.Screen);
            Assert.DoesNotContain("[Extend up to 100 users]", Phone.Screen);
            Do("tab 1");
            Do("tap Change to Sound mode");
            // The two purchases do not unlock the premium-only sound mode.
            Assert.True(Shows("The sound mode is available only in premium."));
        }
    }
}

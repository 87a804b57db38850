/*
 * An ad view that hides itself when ads are disabled or the account is premium, and is visible
 * otherwise.
 */
using Xamarin.Forms;

namespace CControls
{
    public class CustomAdView : View
    {
        public CustomAdView()
        {
            if (Reaction.App.DisableAd || Reaction.App.PremiumAcc)
            {
                this.IsVisible = false;
                return;
            }

            this.IsVisible = true;
        }
        
    }
}

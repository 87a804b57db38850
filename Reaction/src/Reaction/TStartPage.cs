/*
 * Acts as a base start page that tracks screen orientation and handles the hardware back button.
 * On each size allocation it compares width with height against the static OrientationPortait
 * flag. Only when the orientation flips does it rebuild the statistic label from the current
 * user's best and average results, on two lines in portrait and on one line in landscape. A back
 * press is passed on while more than one page is on the navigation stack; otherwise it is consumed
 * and an exit confirmation is shown.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;

namespace Reaction
{
	public class TStartPage: ContentPage
	{
        /// <summary>
        /// In-app purchases are requested each time the page appears, and a failure there does not
        /// stop the page from showing.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                App.native.LoadInAppPurchases();
            }
            catch
            {

            }
        }
        /// <summary>
        /// The flag is static, so all instances share it, and it starts as portrait; a first
        /// landscape allocation therefore counts as a change.
        /// </summary>
        public static bool OrientationPortait = true;

        protected override void OnSizeAllocated(double width, double height)
        {
            try
            {
                bool orientationChanged = false;
                // Width equal to height counts as landscape. For example, an 800x400 allocation
                // after portrait sets the flag to false and marks a change.
                if (width < height)
                {
                    if (!OrientationPortait)
                    {
                        orientationChanged = true;
                    }
                    OrientationPortait = true;
                }
                else
                {
                    if (OrientationPortait)
                    {
                        orientationChanged = true;
                    }

                    OrientationPortait = false;
                }

                if (orientationChanged)
                {
                    // The base call runs on every path, including the catch below, so layout still
                    // happens if the user lookup throws.
                    base.OnSizeAllocated(width, height);
                    App.ReviewTextOrintation();
                    var u = App.AppProfile.listsUser[App.CurUser()];
                    // The average is formatted to four decimals, and a zero average, meaning no
                    // results yet, is turned into an empty string.
                    var sa = u.AvarageRes.ToString("0.0000");
                    // The "no result yet" values are compared in both the comma and the dot form
                    // of the current culture.
                    if (!string.IsNullOrEmpty(sa) && (sa == "0,0000" || sa == "0.0000"))
                    {
                        sa = "";
                    }

                    // "be" stays 100000 when no best result exists, so it is shown blank.
                    double be = 100000;
                    if (App.AppProfile.listsUser[App.CurUser()].BestResul < 100000)
                    {
                        be = App.AppProfile.listsUser[App.CurUser()].BestResul;
                    }
                    var bet = be.ToString("0.0000");

                    if (!string.IsNullOrEmpty(bet) && (bet == "100000,0000" || bet == "100000.0000"))
                    {
                        bet = "";
                    }

                    if (string.IsNullOrEmpty(sa))
                    {
                        sa = "";
                    }

                    if (string.IsNullOrEmpty(bet))
                    {
                        bet = "";
                    }

                    // Portrait puts best and average on separate lines, while landscape joins them
                    // with a semicolon on one line.
                    if (OrientationPortait)
                    {
                        App.StatisticLabel.Text = Lang.BestReaction + ": " + bet + "\r\n" + Lang.MidleReaction + ":" + sa;
                    }
                    else
                    {
                        App.StatisticLabel.Text = Lang.BestReaction + ": " + bet + "  ;  " + Lang.MidleReaction + ":" + sa;
                    }

                }
                else
                {
                    base.OnSizeAllocated(width, height);
                }
            }
            catch
            {
                base.OnSizeAllocated(width, height);
            }
        }

        
        public TStartPage()
        {
            BackgroundColor = Color.White;
            Content = null;         
            
        }                

        public bool DoBack
        {            
            get
            {
                try
                {                    
                    // True when a start page exists and its navigation is null or has pages above
                    // the root; any exception gives false.
                    return App.StartPage != null
                       && (App.StartPage.Navigation == null
                       || App.StartPage.Navigation.NavigationStack.Count > 1);
                }
                catch                
                {
                    return false;
                }                 
            }
        }

        protected override bool OnBackButtonPressed()
        {
            
           if (this.DoBack)
            {
                return base.OnBackButtonPressed();
            }
           
            // AnswerExit is started without being awaited, so the method returns true at once,
            // which marks the press as handled.
            this.AnswerExit();
            
            return true;
        }

        /// <summary>
        /// Closes the app through the native helper only when the user answers Yes.
        /// </summary>
        public async Task AnswerExit()
        {
            try
            {
                var answer = await DisplayAlert(Lang.Attantion, Lang.DoYouWantToExit, Lang.Yes, Lang.No);
                if (answer) App.native.CloseApp();
            }
            catch
            {

            }
        }
               
    }
}

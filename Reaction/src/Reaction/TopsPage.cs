/*
 * Builds a three-tab statistics screen from App.AppProfile: the current user's own figures, a
 * ranked listBests list and a ranked listBestsTry list. All content is built once in the
 * constructor as plain label text, so the page shows a snapshot and does not update if the profile
 * changes later. Each ranked list becomes one FormattedString, with one span per entry that is
 * coloured and sized by rank. On Android the page gets a top inset, and each tab gets a Back
 * button that pops a modal page from App.StartPage.
 */
using Xamarin.Forms;
using System;
using System.Linq;

namespace Reaction
                {
                    /// <summary>
                    /// Tab order comes from the Children.Add calls at the end: local statistics
                    /// first, then listBests, then listBestsTry.
                    /// </summary>
                    public class TopsPage : TabbedPage
                    {

	
        /// <summary>
        /// App.AppProfile, App.CurUser() and the Lang strings must be ready before construction.
        /// The statistics label reads listsUser[App.CurUser()].Count outside any try, so that index
        /// must be valid.
        /// </summary>
        public TopsPage()
        {
            Label lblTops = new Label { TextColor = Color.Black, FontSize = 15, FontAttributes = FontAttributes.Bold };
            Label lblTopReaction = new Label { TextColor = Color.Black, Text = "", FontSize = 15, FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.CenterAndExpand };
            // The header text is set in both branches, so it appears even when the list is empty.
            if (App.AppProfile.listBests.Count() > 0)
            {
                lblTopReaction.Text = Lang.Top + App.MaxLimitBests.ToString() + Lang.LocalTopsReact;
                var formattedString = new FormattedString();
                // Every span starts and ends with a newline, so consecutive entries are separated
                // by a blank line.
                for (int i = 0; i < App.AppProfile.listBests.Count(); i++)
                {
                  // An exception while building one entry skips only that entry, and the loop goes
                  // on with the next index.
                  try {
                   int fontSize = 15;
                   Color color = Color.Black;
                    // Rank styling: i=0 gets font size 18, i=1 Silver at 17 and i=2 size 16. From
                    // i=3 on the text is black at 15, so cases 3 and 4 behave like the default.
                    switch(i)
                  {
                  case 0: color = Color.FromRgb(225,213,0); fontSize = 18; break;
                  case 1: color = Color.Silver; fontSize = 17; break;
                  case 2: color = Color.FromRgb(205,127,50); fontSize = 16; break;
                  case 3: color = Color.Black; fontSize = 15; break;
                  case 4: color = Color.Black; fontSize = 15; break;
                   default: fontSize = 15; color = Color.Black; break;
                  }  
                    // Example: i=0 with BestResult 0.23456 gives "№1: 0.2346 | " followed by
                    // Lang.Name, ": " and the name. "0.0000" rounds to four decimals and uses the
                    // current culture's decimal separator.
                    formattedString.Spans.Add(new Span
                               { Text = System.Environment.NewLine + "№" + (i + 1) + ": " + App.AppProfile.listBests[i].BestResult.ToString("0.0000") + " | " + Lang.Name + ": " + App.AppProfile.listBests[i].NameUser+ System.Environment.NewLine,
                                   ForegroundColor = color, FontSize= fontSize, FontAttributes = FontAttributes.Bold});
                  } catch{}
                }
                lblTops.FormattedText = formattedString;
            }
            else
            {
                // An empty list shows plain Text instead of formatted spans.
                lblTops.Text = Lang.TopIsEmpty;
                lblTopReaction.Text = Lang.Top + App.MaxLimitBests.ToString() + Lang.LocalTopsReact;
            }

            Label lblTopsTry = new Label { TextColor = Color.Black, FontSize = 15, FontAttributes = FontAttributes.Bold };
            Label lblTopReactionTry = new Label { TextColor = Color.Black, Text = "", FontSize = 15, FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.CenterAndExpand };


            // Mirrors the listBests block, but uses MaxLimitBestsTry and LocalTopsTry and formats
            // results with three decimals.
            if (App.AppProfile.listBestsTry.Count() > 0)
            {
                var formattedStringTry = new FormattedString();
                lblTopReactionTry.Text = Lang.Top + App.MaxLimitBestsTry.ToString() + Lang.LocalTopsTry;
                for (int i = 0; i < App.AppProfile.listBestsTry.Count(); i++)
                {
                    try {
                   int fontSize = 15;
                   Color color = Color.Black;
                    switch(i)
                  {
                  case 0: color = Color.FromRgb(225,213,0); fontSize = 18; break;
                  case 1: color = Color.Silver; fontSize = 17; break;
                  case 2: color = Color.FromRgb(205,127,50); fontSize = 16; break;
                  case 3: color = Color.Black; fontSize = 15; break;
                  case 4: color = Color.Black; fontSize = 15; break;
                   default: fontSize = 15; color = Color.Black; break;
                  }  
                    // With "0.000", a BestResult of 0.1234 is shown as 0.123.
                    formattedStringTry.Spans.Add(new Span
                               { Text = System.Environment.NewLine + "№" + (i + 1) + ": " + App.AppProfile.listBestsTry[i].BestResult.ToString("0.000") + " | " + Lang.Name + ": " + App.AppProfile.listBestsTry[i].NameUser+ System.Environment.NewLine,
                                   ForegroundColor = color, FontSize= fontSize, FontAttributes = FontAttributes.Bold});
                    } catch{}
                }
                lblTopsTry.FormattedText = formattedStringTry;
            }
            else
            {
                lblTopsTry.Text = Lang.TopIsEmpty;
                lblTopReactionTry.Text = Lang.Top + App.MaxLimitBestsTry.ToString() + Lang.LocalTopsTry;
            }

            // Holds the contents of the local statistics tab.
            StackLayout layout = new StackLayout();
            Label lblDetailTypesStatistic = new Label
            {
                Text = Lang.DetailStatistic + " {'" + App.AppProfile.CurName + "'}",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Color.Black,
                FontSize = 16
            };
            layout.Children.Add(lblDetailTypesStatistic); // Add the label to the StackLayout

            // Each figure starts as an empty string, so an exception while reading the current
            // user leaves blanks rather than stopping the page.
            string avr = ""; string best = ""; string bestTry = "";
            try
            {

                // Formatting follows the current culture, so a zero average can print as "0,0000"
                // or "0.0000". Both forms are compared, so a zero average shows as blank.
                avr = App.AppProfile.listsUser[App.CurUser()].AvarageRes.ToString("0.0000");
                if (!string.IsNullOrEmpty(avr)){if (avr == "0,0000"){avr = "";} if (avr == "0.0000"){avr = "";}}

                best = App.AppProfile.listsUser[App.CurUser()].BestResul.ToString("0.0000");
                // A best result that formats as exactly 100000 is treated as no result and shown
                // blank. BestTry below gets the same check at three decimals.
                if (!string.IsNullOrEmpty(best)){if (best == "100000,0000"){best = "";} if (best == "100000.0000"){best = "";}}

                bestTry = App.AppProfile.listsUser[App.CurUser()].BestTry.ToString("0.000");
                if (!string.IsNullOrEmpty(bestTry)){if (bestTry == "100000,000"){bestTry = "";} if (bestTry == "100000.000"){bestTry = "";}}

                if (string.IsNullOrEmpty(avr)) {avr = "";}
                if (string.IsNullOrEmpty(best)) {best = "";}
                if (string.IsNullOrEmpty(bestTry)) {bestTry = "";}
                 
            }
            catch { }

            // Both ranking tabs use Image_AwardT2: imgTop110React sits on the listBestsTry tab and
            // imgTop210React on the listBests tab. Only the statistics tab shows Image_AwardT1.
            Image imgTop110React = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 60
            };
            Image imgTop210React = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 60
            };
            Image imgCup1 = new Image
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            
            // FromResource loads an embedded resource by name, so the App.Image_* strings must
            // match resource IDs in the assembly.
            imgTop110React.Source =ImageSource.FromResource(App.Image_AwardT2);
            imgTop210React.Source = ImageSource.FromResource(App.Image_AwardT2);
            imgCup1.Source =ImageSource.FromResource(App.Image_AwardT1);

            this.Title = Lang.Statistic;
            layout.Children.Add(imgCup1);
            // These lines are joined with "\r\n", unlike the Environment.NewLine used in the
            // ranking spans. The doubled break sets the round count apart from the three results.
            layout.Children.Add(new Label()
            {
                Text = Lang.BestTry + ": " + bestTry + "\r\n" + Lang.BestReaction + ": " + best + "\r\n" + Lang.MidleReaction + ": " + avr + "\r\n" + "\r\n" + Lang.CountRounds + ": " + App.AppProfile.listsUser[App.CurUser()].Count.ToString(),
                TextColor = Color.Black,
                FontSize = 15,
                FontAttributes = FontAttributes.Bold
            });
            // The statistics label and cup image sit inside this frame. The frame is then placed
            // in layoutMid so that the Android Back button can follow it.
            Frame frameMid = new Frame { Content = layout, Padding = new Thickness(2), OutlineColor = Color.Black, VerticalOptions = LayoutOptions.StartAndExpand};

            StackLayout layoutP1 = new StackLayout();
            layoutP1.Children.Add(lblTopReaction); // Add the label to the StackLayout
            layoutP1.Children.Add(imgTop210React);
            layoutP1.Children.Add(new Frame {Content = lblTops, OutlineColor = Color.Black, Padding = new Thickness(5) });

            StackLayout layoutP2 = new StackLayout();
            layoutP2.Children.Add(lblTopReactionTry); // Add the label to the StackLayout
            layoutP2.Children.Add(imgTop110React);
            layoutP2.Children.Add(new Frame {Content = lblTopsTry, OutlineColor = Color.Black, Padding = new Thickness(5) });

            StackLayout layoutMid = new StackLayout();
            layoutMid.Children.Add(frameMid);


            // pageEdge becomes the top padding of all three tabs: 2 by default and 22 on Android.
            int pageEdge = 2;

             #region
                    // Everything up to the closing brace of this if is Android-only. That covers
                    // the Back buttons and the page's own top padding.
                    if (Device.OS == TargetPlatform.Android)
                    {
                        pageEdge = 22;

            // Three separate buttons are built because a Xamarin.Forms view can have only one
            // parent, so each tab needs its own instance.
            var btnExit2 = new Button { Text = "←"+Lang.Back, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand};

            // Pops the top modal page of App.StartPage's navigation stack, so this works only when
            // TopsPage was pushed modally from there.
            btnExit2.Clicked += async (sender2, o2) =>
            {
                await App.StartPage.Navigation.PopModalAsync();
            };
            var btnExit1 = new Button { Text = "←"+Lang.Back, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand};

            btnExit1.Clicked += async (sender2, o2) =>
            {
                await App.StartPage.Navigation.PopModalAsync();
            };
            var btnExit3 = new Button { Text = "←"+Lang.Back, TextColor = Color.White, BackgroundColor = App.Color_BackroundButtons, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.EndAndExpand};

            btnExit3.Clicked += async (sender2, o2) =>
            {
                await App.StartPage.Navigation.PopModalAsync();
            };
             // Each button is added last, after the framed list, and its EndAndExpand option
             // pushes it toward the bottom of its tab.
             layoutP1.Children.Add(btnExit1);

             layoutP2.Children.Add(btnExit2);

             layoutMid.Children.Add(btnExit3);

                        // This inset applies to the TabbedPage itself and comes in addition to
                        // each tab's pageEdge padding.
                        this.Padding = new Thickness(0, 22, 0, 0);
                    }
            #endregion

            // Sets the content of the Page instance.

            this.Children.Add(new ContentPage
            {
                Title = Lang.StatisticLocalUser,
                BackgroundColor = Color.White,
                Padding = new Thickness(5, pageEdge, 5, 2),
                Content = new ScrollView
                {
                    Content = layoutMid,
                    Padding = new Thickness(0, 7)
                }
            });

            // Second tab: the listBests ranking, scrollable so that long lists fit.
            this.Children.Add(new ContentPage
            {
                Title = Lang.Top10React,
                BackgroundColor = Color.White,
                Padding = new Thickness(5, pageEdge, 5, 2),
                Content = new ScrollView
                {
                    Content = layoutP1,
                    Padding = new Thickness(0, 7)
                }
            });

            // Third tab: the listBestsTry ranking, laid out the same way as the second.
            this.Children.Add(new ContentPage
            {
                Title = Lang.Top10Try,
                BackgroundColor = Color.White,
                Padding = new Thickness(5, pageEdge, 5, 2),
                Content = new ScrollView
                {
                    Content = layoutP2,
                    Padding = new Thickness(0, 7)
                }
            });
        }


    }
}

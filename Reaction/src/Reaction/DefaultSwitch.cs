/*
 * Builds a cell showing a caption Label beside a Switch inside a silver-outlined Frame, coloured
 * and sized from Styles. The Label and Switch go into a horizontal StackLayout, that stack goes
 * into the Frame, and the Frame becomes the cell's View; if any step throws, an empty Frame is
 * used instead. Properties forward to the Label for caption text and colour, and to the Switch for
 * its on state and toggle events.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Reaction
{
    public class DefaultSwitch : ViewCell
    {
        Frame frame;
        Switch SwithModel;
        Label LabelSwitch;
        StackLayout Stack;
        public DefaultSwitch()
        {
            try
            {
                SwithModel = new Switch
                {
                    BackgroundColor = Styles.colorBackgroundControls,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                LabelSwitch = new Label
                {
                    TextColor = Styles.colorTextControls,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = Styles.SizeText
                };

                // With zero spacing and the label filling and expanding, the label takes the spare
                // width and pushes the switch to the far end; the 7-unit padding keeps both off
                // the outline.
                Stack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Padding = new Thickness(7),
                    Spacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                Stack.Children.Add(LabelSwitch);
                Stack.Children.Add(SwithModel);

                frame = new Frame
                {
                    Content = Stack,
                    Padding = new Thickness(3),
                    OutlineColor = Color.Silver,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Fill,

                };
            }
            catch { frame = new Frame(); }

            View = frame;
        }

        public EventHandler<ToggledEventArgs> OnChanged
        {
            get { return null; }
            // Each assignment adds another handler to Toggled rather than replacing the previous
            // one.
            set { SwithModel.Toggled += value; }
        }

        public Color LabelColor
        {
            get { return LabelSwitch.TextColor; }
            set { LabelSwitch.TextColor = value; }
        }

        public bool On
        {
            get { return SwithModel.IsToggled; }
            set { SwithModel.IsToggled = value; }
        }

        public string Text
        {
            get { return LabelSwitch.Text; }
            set { LabelSwitch.Text = value; }
        }
    }


}

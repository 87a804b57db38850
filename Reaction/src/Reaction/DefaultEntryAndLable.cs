/*
 * Builds a cell holding a caption Label stacked above an Entry, both coloured from Styles,
 * optionally wrapped in a silver-outlined Frame. The controls are created first and the wrapper
 * after, so the Frame receives whichever StackLayout came out of construction. The properties
 * forward to either the Entry or the Label, letting callers set the caption, placeholder, password
 * mode and colours once the cell exists.
 */
using Xamarin.Forms;

namespace Reaction
{
    public class DefaultEntryAndLable : ViewCell
    {
        Entry EntryModel;
        Label EntryLabel;
        StackLayout StackView;
        Color DefaultBackground = Styles.colorBackgroundControls;

        public DefaultEntryAndLable(bool InFrame)
        {
            try
            {
                EntryModel = new Entry
                {
                    BackgroundColor = DefaultBackground,
                    TextColor = Styles.colorTextControls
                };

                EntryLabel = new Label
                {
                    TextColor = Styles.colorTextControls,
                };
                EntryLabel.FontSize = Styles.SizeText;

                StackView = new StackLayout();

                // A StackLayout is vertical by default and lays children out in the order added,
                // so the label appears above the entry.
                StackView.Children.Add(EntryLabel);
                StackView.Children.Add(EntryModel);
                StackView.HorizontalOptions = LayoutOptions.FillAndExpand;
            }
            catch { StackView = new StackLayout(); }

            if (InFrame)
            {
                Frame frame = new Frame
                {
                    Content = StackView,
                    OutlineColor = Color.Silver,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Fill,
                };

                View = frame;
            }

            else View = StackView;
        }

        /// <summary>
        /// Gets and sets the Entry's background, not the cell's or the label's.
        /// </summary>
        public Color BackgroundColor
        {
            get { return EntryModel.BackgroundColor; }
            set { EntryModel.BackgroundColor = value; }
        }

        public Color TextColor
        {
            get { return EntryModel.TextColor; }
            set { EntryModel.TextColor = value; }
        }

        public Color LabelColor
        {
            get { return EntryLabel.TextColor; }
            set { EntryLabel.TextColor = value; }
        }

        public string Placeholder
        {
            get { return EntryModel.Placeholder; }
            set { EntryModel.Placeholder = value; }
        }

        public bool IsPassword
        {
            get { return EntryModel.IsPassword; }
            set { EntryModel.IsPassword = value; }
        }

        public string Text
        {
            get { return EntryModel.Text; }
            set { EntryModel.Text = value; }
        }

        /// <summary>
        /// The caption shown above the entry, separate from Text, which is what the user types.
        /// </summary>
        public string TextToLabel
        {
            get { return EntryLabel.Text; }
            set { EntryLabel.Text = value; }
        }
    }
}

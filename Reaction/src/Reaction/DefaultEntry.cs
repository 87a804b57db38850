/*
 * Wraps a single-line Entry in a ViewCell, styled with the shared background and text colours from
 * Styles. The four constructors differ only in which of password mode, placeholder and initial
 * text they set up front. Each falls back to an unstyled Entry if building the styled one throws,
 * so View is always assigned. The properties pass straight through to that Entry, so values set
 * after construction replace the constructor's.
 */
using Xamarin.Forms;

namespace Reaction
{
    public class DefaultEntry : ViewCell
    {
        Entry EntryModel;
        Color DefaultBackground = Styles.colorBackgroundControls;

        public DefaultEntry(bool Password, string Placeholder, string text)
        {
            try
            {
                EntryModel = new Entry
                {
                    BackgroundColor = DefaultBackground,
                    TextColor = Styles.colorTextControls,
                    IsPassword = Password,
                    Text = text,
                    Placeholder = Placeholder,
                };
            }
            catch { EntryModel = new Entry(); }

            View = EntryModel;
        }

        public DefaultEntry(bool Password, string Placeholder)
        {
            try
            {
                EntryModel = new Entry
                {
                    BackgroundColor = DefaultBackground,
                    TextColor = Styles.colorTextControls,
                    IsPassword = Password,
                    Placeholder = Placeholder
                };
            }
            catch { EntryModel = new Entry(); }

            View = EntryModel;
        }

        public DefaultEntry(bool Password)
        {
            try
            {
                EntryModel = new Entry {
                    BackgroundColor = DefaultBackground,
                    TextColor = Styles.colorTextControls,
                    IsPassword = Password,
                };
            }
            catch { EntryModel = new Entry(); }

            View = EntryModel;
        }

        public DefaultEntry()
        {
            try
            {
                EntryModel = new Entry
                {
                    BackgroundColor = DefaultBackground,
                    TextColor = Styles.colorTextControls
                };
            }
            catch { EntryModel = new Entry(); }

            View = EntryModel;
        }

        /// <summary>
        /// Gets and sets the Entry's TextColor, replacing the Styles colour applied at
        /// construction.
        /// </summary>
        public Color LabelColor
        {
            get { return EntryModel.TextColor; }
            set { EntryModel.TextColor = value; }
        }

        public string Placeholder
        {
            get { return EntryModel.Placeholder; }
            set { EntryModel.Placeholder = value; }
        }

        /// <summary>
        /// Forwards to the Entry's own flag, so it can be switched after construction as well as
        /// through the constructors.
        /// </summary>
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
    }
}

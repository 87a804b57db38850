/*
 * Wraps a multi-line Editor in a ViewCell so it can sit in a table or list, filled with the shared
 * background colour from Styles; each constructor falls back to a plain Editor if building the
 * styled one throws, then sets it as the cell's View.
 */
using Xamarin.Forms;

namespace Reaction
{
    public class DefaultEditor : ViewCell
    {
        Editor EntryModel;
        Color DefaultBackground = Styles.colorBackgroundControls;

        public DefaultEditor(bool Password, string Placeholder, string text)
        {
            try
            {
                EntryModel = new Editor
                {
                    BackgroundColor = DefaultBackground,
                    Text = text,
                };
            }
            catch { EntryModel = new Editor(); }

            View = EntryModel;
        }

        public DefaultEditor()
        {
            try
            {
                EntryModel = new Editor
                {
                    BackgroundColor = DefaultBackground
                };
            }
            catch { EntryModel = new Editor(); }

            View = EntryModel;
        }

        /// <summary>
        /// Reads and writes straight through to the Editor, so the cell keeps no copy of the text.
        /// </summary>
        public string Text
        {
            get { return EntryModel.Text; }
            set { EntryModel.Text = value; }
        }
    }
}

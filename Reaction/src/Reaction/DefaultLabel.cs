/*
 * Wraps a Label in a ViewCell, coloured and sized from Styles, with properties that read and write
 * the Label directly so callers can restyle it after construction; if styling throws, a plain
 * Label is used instead so View is always set.
 */
using Xamarin.Forms;

namespace Reaction
{
    public class DefaultLabel : ViewCell
    {
        Label LabelText;
        public DefaultLabel(string text)
        {
            try
            {
                LabelText = new Label
                {
                    TextColor = Styles.colorTextControls,
                    Text = text,
                };
                // Sets the shared size from Styles; the FontSize property below can later replace
                // it for a single cell.
                LabelText.FontSize = Styles.SizeText;
            }
            catch { LabelText = new Label(); }

            View = LabelText;
        }

        public DefaultLabel()
        {
            try
            {
                LabelText = new Label
                {
                    TextColor = Styles.colorTextControls,
                };
                LabelText.FontSize = Styles.SizeText;
            }
            catch { LabelText = new Label(); }

            View = LabelText;
        }

        public Color TextColor
        {
            get { return LabelText.TextColor; }
            set { LabelText.TextColor = value; }
        }

        public double FontSize
        {
            get { return LabelText.FontSize; }
            set { LabelText.FontSize = value; }
        }

        /// <summary>
        /// FontAttributes is a flags enum, so Bold and Italic can be combined.
        /// </summary>
        public FontAttributes FontAttributes
        {
            get { return LabelText.FontAttributes; }
            set { LabelText.FontAttributes = value; }
        }

        public string Text
        {
            get { return LabelText.Text; }
            set { LabelText.Text = value; }
        }
    }
}

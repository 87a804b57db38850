/*
 * Holds shared static display settings: a base text size and colors for outlines, control text,
 * control backgrounds, special text and a gold accent.
 */
using Xamarin.Forms;


namespace Reaction
{
	public class Styles
    {
        public static int SizeText = 15;

        public static Color colorConturs = Color.Black;

        public static Color colorTextControls = Color.Black;

        public static Color colorBackgroundControls = Color.Gray;

        public static Color colorForSpecialText = Color.Black;

        public static Color colorGoldTenor = Color.FromRgb(250, 167, 25);


       
    }
}

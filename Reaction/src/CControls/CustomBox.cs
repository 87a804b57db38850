/*
 * A BoxView subclass that adds nothing beyond the base constructor.
 */
using Xamarin.Forms;

namespace CControls
{
    public class CustomBox : BoxView
    {
        public CustomBox() : base()
        {
        }
    }
}

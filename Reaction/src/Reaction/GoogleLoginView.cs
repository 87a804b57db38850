/*
 * An empty Xamarin.Forms view type; its constructor does nothing.
 */
using Xamarin.Forms;

namespace Reaction
{
	public class GoogleLoginView : View
	{
		public GoogleLoginView ()
		{
		}
	}
}

/*
 * Adds two long-press events to a BoxView; nothing here detects touches, so other code must call
 * OnLongPressing and OnLongPressed to raise them.
 */
using System;
using Xamarin.Forms;

namespace CControls
{
    public class FancyBox: BoxView
    {
        public FancyBox()
        {

        }

        public event EventHandler LongPressing;
        public event EventHandler LongPressed;

        public void OnLongPressing()
        {
            // With no subscribers the event is null, so the call does nothing.
            if (LongPressing != null)
            {
                LongPressing(this, new EventArgs());
            }
        }

        public void OnLongPressed()
        {
            if (LongPressed != null)
            {
                LongPressed(this, new EventArgs());
            }
        }
    }
}

// Stand-in for MR.Gestures: its BoxView with the long-press events, and the Android renderer
// that raises them from the device's touches.
using System;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(MR.Gestures.BoxView), typeof(MR.Gestures.BoxViewRenderer))]

namespace MR.Gestures
{
    public class LongPressEventArgs : EventArgs
    {
        public LongPressEventArgs(TimeSpan duration) { Duration = duration; }

        public TimeSpan Duration { get; }
    }

    /// <summary>
    /// Only the two long-press events are raised here, while the MR.Gestures BoxView also raises
    /// down, up, tap, swipe, pinch, pan and rotate events.
    /// </summary>
    public class BoxView : Xamarin.Forms.BoxView
    {
        public event EventHandler<LongPressEventArgs> LongPressing;
        public event EventHandler<LongPressEventArgs> LongPressed;

        internal void OnLongPressing(TimeSpan held) { LongPressing?.Invoke(this, new LongPressEventArgs(held)); }

        internal void OnLongPressed(TimeSpan held) { LongPressed?.Invoke(this, new LongPressEventArgs(held)); }
    }

    /// <summary>
    /// LongPressing once a touch is held past the device's long-press time, LongPressed when that touch ends.
    /// </summary>
    public class BoxViewRenderer : Xamarin.Forms.Platform.Android.BoxRenderer
    {
        int touch;
        bool pressing;
        long downTime;

        public override bool OnTouchEvent(global::Android.Views.MotionEvent e)
        {
            var box = Element as BoxView;
            var action = e.Action & global::Android.Views.MotionEventActions.Mask;
            if (box == null)
                return false;
            if (action == global::Android.Views.MotionEventActions.Down)
            {
                int id = ++touch;
                downTime = e.EventTime;
                pressing = false;
                Device.StartTimer(TimeSpan.FromMilliseconds(global::Android.Views.GestureDetector.LongPressTimeout), () =>
                {
                    if (id == touch)
                    {
                        pressing = true;
                        box.OnLongPressing(TimeSpan.FromMilliseconds(global::Android.Views.GestureDetector.LongPressTimeout));
                    }
                    return false;
                });
            }
            else if (action == global::Android.Views.MotionEventActions.Up || action == global::Android.Views.MotionEventActions.Cancel)
            {
                touch++;
                if (pressing)
                {
                    pressing = false;
                    box.OnLongPressed(TimeSpan.FromMilliseconds(e.EventTime - downTime));
                }
            }
            return true;
        }
    }
}

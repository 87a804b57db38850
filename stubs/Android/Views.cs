// Stand-in for Mono.Android's Android.Views, Android.Widget, Android.Graphics, Android.Media and
// Android.Net members that the project calls; touches, sounds and the network come from the device.
using System;
using Android.Content;

namespace Android.Views
{
    public enum Keycode { Back = 4, Menu = 82 }

    public enum KeyEventActions { Down = 0, Up = 1 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    [Flags]
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, HoverExit = 10, Mask = 0xff }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, long eventTime, float x, float y)
        {
            Action = action;
            EventTime = eventTime;
            X = x;
            Y = y;
        }

        public MotionEventActions Action { get; }
        public long EventTime { get; }
        public float X { get; }
        public float Y { get; }

        public float GetX() { return X; }

        public float GetY() { return Y; }
    }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Left { get; set; }
        public int Top { get; set; }
        /// <summary>
        /// Views start at 360 by 400 here; on Android a view has zero size until it is laid out.
        /// </summary>
        public int Right { get; set; } = 360;
        public int Bottom { get; set; } = 400;

        public event EventHandler<TouchEventArgs> Touch;

        /// <summary>
        /// Does nothing here; Android paints the view in the color.
        /// </summary>
        public void SetBackgroundColor(Android.Graphics.Color color) { }

        /// <summary>Touch listeners first, as Android does; the view's own handling if none.</summary>
        public bool DispatchTouchEvent(MotionEvent e)
        {
            // With a Touch handler, OnTouchEvent is skipped even when the handler sets Handled to
            // false; Android still calls it then.
            if (Touch == null)
                return OnTouchEvent(e);
            var args = new TouchEventArgs(true, e);
            Touch(this, args);
            return args.Handled;
        }

        public virtual bool OnTouchEvent(MotionEvent e) { return false; }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class GenericMotionEventArgs : EventArgs
        {
            public GenericMotionEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }
    }

    /// <summary>Reports a long press to its listener when a touch is held past the long-press time.</summary>
    public class GestureDetector : Java.Lang.Object
    {
        public static int LongPressTimeout = 500;
        readonly IOnGestureListener listener;
        int touch;

        public GestureDetector(IOnGestureListener listener) { this.listener = listener; }

        public bool OnTouchEvent(MotionEvent e)
        {
            var action = e.Action & MotionEventActions.Mask;
            if (action == MotionEventActions.Down)
            {
                int id = ++touch;
                Xamarin.Forms.Device.StartTimer(TimeSpan.FromMilliseconds(LongPressTimeout), () =>
                {
                    if (id == touch)
                        listener.OnLongPress(e);
                    return false;
                });
            }
            else if (action != MotionEventActions.Move)
                touch++;
            return true;
        }

        public interface IOnGestureListener
        {
            void OnLongPress(MotionEvent e);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
        {
            public virtual void OnLongPress(MotionEvent e) { }
        }
    }
}

namespace Android.Widget
{
    public class Button : Android.Views.View
    {
        public Button(Context context) : base(context) { }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        string text;

        /// <summary>
        /// The duration is ignored; the text is only written to the device's notes.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast { text = text }; }

        public void Show() { StandIn.Phone.Note("toast: " + text); }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public int Argb;

        public static Color Transparent { get { return new Color(); } }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;

        public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

        public bool Contains(int x, int y) { return Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom; }
    }
}

namespace Android.Media
{
    public enum Stream { Ring = 2, Music = 3, Alarm = 4 }

    public class MediaPlayer : Java.Lang.Object
    {
        /// <summary>Throws, as Android does, when the id names no sound of the app.</summary>
        public static MediaPlayer Create(Context context, int resid)
        {
            StandIn.Phone.RawFile(resid);
            return new MediaPlayer();
        }
    }

    public class Ringtone : Java.Lang.Object
    {
        internal string File;

        public Stream StreamType { get; set; }

        /// <summary>
        /// StreamType is not used; the sound is only noted, not played.
        /// </summary>
        public void Play() { StandIn.Phone.PlaySound(File); }
    }

    public static class RingtoneManager
    {
        /// <summary>An android.resource://package/raw/name URI of this app; null when no such sound.</summary>
        public static Ringtone GetRingtone(Context context, Android.Net.Uri uri)
        {
            string prefix = "android.resource://" + context.PackageName + "/raw/";
            string text = uri.ToString();
            string file = text.StartsWith(prefix) ? StandIn.Phone.RawFile(text.Substring(prefix.Length)) : null;
            return file == null ? null : new Ringtone { File = file };
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        string text;

        public static Uri Parse(string uriString) { return new Uri { text = uriString }; }

        public override string ToString() { return text; }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected { get { return StandIn.Phone.Online; } }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo { get { return StandIn.Phone.Online ? new NetworkInfo() : null; } }
    }
}

using Android.Views;

namespace XamarinFormsGestureRecognizers.Droid
{
    /// <summary>
    /// FancyAndroidLabelRenderer's gesture listener: a long press marks the touch as held, so the
    /// renderer's Up handler ends the try, and starts the try.
    /// </summary>
    public class FancyGestureListener : GestureDetector.SimpleOnGestureListener
    {
        public static bool LongPressing = false;

        public override void OnLongPress(MotionEvent e)
        {
            try
            {
                LongPressing = true;
                Reaction.App.LongPressing();
            }
            catch
            {
            }
        }
    }
}

/*
 * Android renderers for the reaction game. A BoxView renderer feeds touches into a gesture
 * detector and reports long-press releases to Reaction.App. A ButtonRenderer's touch handler
 * drives rounds through Reaction.App's start, fix and reset calls. An ad renderer builds a banner
 * AdView when ads are enabled. Game state lives in static members of Reaction.App and the static
 * CustomBoxRender.ReleaseLock, so every renderer instance shares it, and each handler swallows
 * exceptions, so a failing call simply ends that callback.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.Gms.Ads;
using Android.OS;
using Android.Views;
using XamarinFormsGestureRecognizers.Droid;
using Android.Graphics;

[assembly: ExportRenderer(typeof(BoxView), typeof(CustomRender.CustomBoxRender.FancyAndroidLabelRenderer))] // main field
[assembly: ExportRenderer(typeof(CControls.CustomAdView), typeof(CustomRender.CustomBoxRender.CustomAdViewRenderer))]

namespace CustomRender
{
    /// <summary>
    /// Relays AdListener callbacks to C# events: each override raises its event if it has
    /// subscribers, then calls the base. An exception from a handler is swallowed, and the base
    /// call is then skipped.
    /// </summary>
    public class adlistener : AdListener
    {
        public delegate void AdLoadedEvent();
        public delegate void AdClosedEvent();
        public delegate void AdOpenedEvent();

        public event AdLoadedEvent AdLoaded;
        public event AdClosedEvent AdClosed;
        public event AdOpenedEvent AdOpened;

        public override void OnAdLoaded()
        {
            try
            {
                if (AdLoaded != null)
                {
                    AdLoaded();
                }
                base.OnAdLoaded();
            }
            catch
            {
            }
        }

        public override void OnAdClosed()
        {
            try
            {
                if (AdClosed != null)
                {
                    AdClosed();
                }
                base.OnAdClosed();
            }
            catch
            {
            }
        }

        public override void OnAdOpened()
        {
            try
            {
                if (AdOpened != null)
                {
                    AdOpened();
                }
                base.OnAdOpened();
            }
            catch
            {
            }
        }

    }

    /// <summary>
    /// Custom render - for BoxView - actual game play box
    /// </summary>
    public class CustomBoxRender : ButtonRenderer
    {
        /// <summary>
        /// Ensures the touch handler is attached only once, since OnElementPropertyChanged runs for
        /// every property change.
        /// </summary>
        private bool Added;
        /// <summary>
        /// Static, so shared by every instance; it is set when a release has been handled and
        /// cleared only when a Down starts a round, which blocks handling a release twice.
        /// </summary>
        public static bool ReleaseLock;

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                base.OnElementPropertyChanged(sender, e);


                if (!Added && Control != null)
                {
                    Added = true;
                    Control.Touch += (sender2, touchEventArgs) =>
                    {
                        var touchTime = System.Environment.TickCount;
                        // Masking strips the pointer index bits, so multi-touch actions compare
                        // equal to their base action.
                        MotionEventActions action = touchEventArgs.Event.Action & MotionEventActions.Mask;
                        // Any of these ends the touch. During a round it records the release time
                        // and calls FixRCl; otherwise it bumps CurrentID and resets the round.
                        if (action == MotionEventActions.Outside || action == MotionEventActions.Up || action == MotionEventActions.HoverExit || action == MotionEventActions.Cancel)
                        {
                            if (ReleaseLock) return;
                            if (Reaction.App.ReleaseLock) return;

                            ReleaseLock = true;
                            if (Reaction.App.InProgress)
                            {
                                Reaction.App.FixTime = touchTime;
                                Reaction.App.FixRCl();
                            }
                            else
                            {
                                Reaction.App.CurrentID++;
                                Reaction.App.ResetRound();
                            }
                        }
                        switch (action)
                        {
                            case MotionEventActions.Down:
                                if (Reaction.App.InProgress) return; //can't start if already started
                                Reaction.App.CurrentID++;
                                // Captures the id so that StartRound is skipped if CurrentID no
                                // longer matches after the calls below.
                                long id = Reaction.App.CurrentID;

                                // Example: with RoundsInOneTry 3, a Down at CurrentTry 4 resets
                                // the round, while a Down at CurrentTry 3 still prepares the next
                                // try.
                                if (Reaction.App.CurrentTry > Reaction.App.RoundsInOneTry)
                                { //multiple tries within one game
                                    Reaction.App.ResetRound();
                                }
                                else
                                {
                                    Reaction.App.PrepairNextTry();
                                }

                                if (Reaction.App.box != null)
                                {
                                    Reaction.App.box.BackgroundColor = Xamarin.Forms.Color.Yellow;
                                    if (Reaction.App.CurrentID == id)
                                    {
                                        ReleaseLock = false;
                                        Reaction.App.StartRound();
                                    }
                                }
                                break;
                            case MotionEventActions.Move:
                                // Applies only while a round runs and no release has been handled
                                // yet; a finger dragged outside the frame rectangle counts as a
                                // release, with the same time fix as Up.
                                if (!ReleaseLock && Reaction.App.InProgress && !Reaction.App.ReleaseLock)
                                {
                                    float x = touchEventArgs.Event.GetX();
                                    float y = touchEventArgs.Event.GetY();
                                    Android.Graphics.Rect Frame = new Android.Graphics.Rect(Control.Left, Control.Top, Control.Right, Control.Bottom);

                                    if (!Frame.Contains((int)x, (int)y))
                                    {
                                        //In null area
                                        ReleaseLock = true;
                                        if (Reaction.App.InProgress)
                                        {
                                            Reaction.App.FixTime = touchTime;
                                            Reaction.App.FixRCl();
                                        }
                                    }
                                }
                                break;
                        }
                    };
                }
            }
            catch
            {
            }
        }


        public class FancyAndroidLabelRenderer : BoxRenderer
        {
            /// <summary>
            /// The listener and detector are created once per renderer and reused for every touch
            /// event.
            /// </summary>
            private readonly FancyGestureListener _listener;
            private readonly GestureDetector _detector;

            public FancyAndroidLabelRenderer() : base()
            {
                _listener = new FancyGestureListener();
                _detector = new GestureDetector(_listener);
            }

            /// <summary>
            /// Subscribes HandleTouch when the renderer gets its first element and unsubscribes it
            /// when the element is removed.
            /// </summary>
            protected override void OnElementChanged(ElementChangedEventArgs<BoxView> e)
            {
                try
                {
                    base.OnElementChanged(e);

                    if (e.NewElement == null)
                    {
                        Touch -= HandleTouch;
                    }

                    if (e.OldElement == null)
                    {
                        Touch += HandleTouch;
                    }
                }
                catch
                {

                }
            }

            private void HandleTouch(object sender, TouchEventArgs e)
            {
                try
                {
                    var now = SystemClock.UptimeMillis();

                    // An Up after a long press reports the end of the press. LongPressing is
                    // static on FancyGestureListener and is cleared first, so one release reports
                    // only once.
                    if ((e.Event.Action & MotionEventActions.Mask) == MotionEventActions.Up &&
                        FancyGestureListener.LongPressing == true)
                    {
                        FancyGestureListener.LongPressing = false;
                        long eventTime = e.Event.EventTime;
                        // EventTime and UptimeMillis share the uptime clock. If the event time is
                        // missing or not after startedTime, the current time is used instead; for
                        // example, eventTime 900 with startedTime 1000 reports now.
                        if (eventTime <= 0 || eventTime <= Reaction.App.startedTime)
                        {
                            Reaction.App.LongPressed(now);
                        }
                        else
                        {
                            Reaction.App.LongPressed(eventTime);
                        }

                    }

                    // Every event, including the Up handled above, still goes to the detector so
                    // it can keep tracking presses.
                    _detector.OnTouchEvent(e.Event);
                }
                catch
                {
                }
            }

            /// <summary>
            /// Forwards generic motion events to the same detector and swallows any exception.
            /// </summary>
            void HandleGenericMotion(object sender, GenericMotionEventArgs e)
            {
                try
                {
                    _detector.OnTouchEvent(e.Event);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the banner AdView only when ads are enabled and the account is not premium;
        /// otherwise no native control is set.
        /// </summary>
        public class CustomAdViewRenderer : ViewRenderer<CControls.CustomAdView, Android.Gms.Ads.AdView>
        {
            protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<CControls.CustomAdView> e)
            {
                try
                {
                    base.OnElementChanged(e);

                    // The Control == null check keeps a later element change from creating a
                    // second ad view.
                    if (!Reaction.App.DisableAd && !Reaction.App.PremiumAcc && Control == null)
                    {
                        // The view is kept in the static MainActivity.ad, and each new creation
                        // overwrites it.
                        Reaction.MainActivity.ad = new Android.Gms.Ads.AdView(Context);

                        Reaction.MainActivity.ad.AdSize = Android.Gms.Ads.AdSize.SmartBanner;
                        Reaction.MainActivity.ad.AdUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
                        Reaction.MainActivity.ad.SetBackgroundColor(Android.Graphics.Color.Transparent);

                        adlistener listener = new adlistener();

                        // Increments AdBannerClickedCount each time the listener reports that the
                        // ad opened.
                        listener.AdOpened += delegate
                        {
                            Reaction.App.AdBannerClickedCount += 1;
                        };

                        Reaction.MainActivity.ad.AdListener = listener;
                        AdRequest adRequest = new AdRequest.Builder().Build();
                        Reaction.MainActivity.ad.LoadAd(adRequest);

                        // Makes the ad view this renderer's native control once loading has been
                        // started; the load itself completes asynchronously.
                        SetNativeControl(Reaction.MainActivity.ad);
                    }
                }
                catch
                {
                }
            }


        }
    }
}

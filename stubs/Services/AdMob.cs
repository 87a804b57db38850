// Stand-in for Google Mobile Ads (AdMob): a banner that loads at once and opens when tapped.
using Android.Content;

namespace Android.Gms.Ads
{
    public class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded() { }

        public virtual void OnAdOpened() { }

        public virtual void OnAdClosed() { }
    }

    public class AdSize : Java.Lang.Object
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest : Java.Lang.Object
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdView : Android.Views.ViewGroup
    {
        public AdView(Context context) : base(context) { }

        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                IsLoaded = true;
                AdListener?.OnAdLoaded();
            });
        }

        /// <summary>A tap on the banner: the ad opens, and closes when the person comes back.</summary>
        public void Open()
        {
            StandIn.Phone.Note("ad opened: " + AdUnitId);
            AdListener?.OnAdOpened();
            AdListener?.OnAdClosed();
        }

        public void Destroy() { IsLoaded = false; }
    }
}

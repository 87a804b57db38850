// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init, the application activity and the
// renderer bases, on the stand-in device.
using System;
using System.ComponentModel;
using Android.App;
using Android.OS;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static global::Android.Content.Context Context { get; private set; }

        public static void Init(Activity activity, Bundle bundle)
        {
            Context = activity;
            StandIn.Phone.InitForms();
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : Activity
    {
        public void LoadApplication(Application application) { StandIn.Phone.LoadApplication(application); }

        /// <summary>The shown page handles Back first; a page that doesn't closes the activity.</summary>
        public override void OnBackPressed()
        {
            if (!StandIn.Phone.SendBackToPage())
                base.OnBackPressed();
        }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);

        global::Android.Views.View NativeView { get; }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        public VisualElementRenderer() : base(Forms.Context) { }

        public TElement Element { get; private set; }

        public virtual global::Android.Views.View NativeView { get { return this; } }

        public void SetElement(VisualElement element)
        {
            var old = Element;
            Element = (TElement)element;
            // The old element's handler is not removed here, unlike Xamarin.Forms, which
            // unsubscribes it before hooking up the new element.
            Element.PropertyChanged += (sender, e) => OnElementPropertyChanged(sender, e);
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
    }

    public class BoxRenderer : VisualElementRenderer<BoxView>
    {
    }

    public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : global::Android.Views.View
    {
        public TNativeView Control { get; private set; }

        public override global::Android.Views.View NativeView { get { return (global::Android.Views.View)Control ?? this; } }

        /// <summary>
        /// Only stores the control; Xamarin.Forms also adds it to the renderer as a child view.
        /// </summary>
        protected void SetNativeControl(TNativeView control) { Control = control; }
    }

    public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
    {
    }
}

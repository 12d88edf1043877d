// Stands in for the Android SDK's Android.Widget ImageView, FrameLayout, LinearLayout and Toast (a plain device, nothing drawn).
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        // Reads android:src ("@drawable/name").
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var src = attrs?.GetAttributeValue(XmlAttributeSet.AndroidNs, "src");
            // Only the part after the first slash is passed on, so the resource type in the
            // reference is dropped: "@mipmap/icon" is looked up like "@drawable/icon". Android
            // honours the type.
            if (src != null && src.Contains('/'))
                Drawable = ResourceTable.DrawableNamed(src.Substring(src.IndexOf('/') + 1));
        }

        public Drawable Drawable { get; private set; }

        // As on a device, an unknown picture leaves the view empty.
        public void SetImageResource(int resId)
        {
            try { Drawable = ResourceTable.Drawable(resId); }
            catch (Resources.NotFoundException) { Drawable = null; }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
        }
    }

    public class Toast : Java.Lang.Object
    {
        private readonly string _text;

        private Toast(string text)
        {
            _text = text;
        }

        /// <summary>
        /// The duration is ignored here; on Android it sets how long the toast stays on screen.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Device.Toast(_text);
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }
}

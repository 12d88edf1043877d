// Stands in for the Android SDK's Android.Views View, ViewGroup, Window and their enums (a plain device, nothing drawn): views hold their state and find each other by id.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        public View(Context context)
        {
            Context = context;
        }

        // Reads android:id, android:visibility and the layout size from the layout element.
        public View(Context context, IAttributeSet attrs) : this(context)
        {
            if (attrs == null)
                return;
            Id = attrs.GetAttributeResourceValue(XmlAttributeSet.AndroidNs, "id", NoId);
            var visibility = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "visibility");
            Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            LayoutParameters = new ViewGroup.LayoutParams(
                Size(attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "layout_width")),
                Size(attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "layout_height")));
        }

        public Context Context { get; }

        public int Id { get; set; } = NoId;

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Focusable { get; set; }

        public bool FocusableInTouchMode { get; set; }

        public bool IsFocused { get; private set; }

        public Drawable Background { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        // Nothing is laid out: every edge is at 0.
        public int Left => 0;
        public int Top => 0;
        public int Right => 0;
        public int Bottom => 0;

        public bool IsHardwareAccelerated => false;

        public IBinder WindowToken => (Context as App.Activity)?.Window.Token;

        public event EventHandler Click;

        public bool PerformClick()
        {
            if (Click == null)
                return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public bool RequestFocus()
        {
            // This stub does not take focus from another view, as Android does. Two views may both
            // report IsFocused.
            IsFocused = Focusable && Visibility == ViewStates.Visible;
            return IsFocused;
        }

        public void ClearFocus() => IsFocused = false;

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public void SetBackgroundResource(int resid) => Background = resid == 0 ? null : ResourceTable.Drawable(resid);

        public View FindViewById(int id) => id == NoId ? null : Find(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        internal virtual View Find(int id) => id == Id ? this : null;

        private static int Size(string value)
        {
            // Android throws when layout_width or layout_height is missing and scales units by the
            // screen density. Here a missing or unreadable size becomes wrap_content, and only the
            // leading digits are kept as written: "16dp" gives 16.
            if (value == null || value == "wrap_content")
                return ViewGroup.LayoutParams.WrapContent;
            if (value == "match_parent" || value == "fill_parent")
                return ViewGroup.LayoutParams.MatchParent;
            int digits = 0;
            while (digits < value.Length && char.IsDigit(value[digits]))
                digits++;
            return digits == 0 ? ViewGroup.LayoutParams.WrapContent : int.Parse(value.Substring(0, digits));
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        /// <summary>
        /// Android throws when the child already has a parent. Here a view may be added to several
        /// groups, or to one group twice, and no parent is recorded.
        /// </summary>
        public void AddView(View child) => _children.Add(child);

        public void RemoveAllViews() => _children.Clear();

        internal override View Find(int id)
        {
            if (id == Id)
                return this;
            foreach (var child in _children.ToArray())
                if (child.Find(id) is View found)
                    return found;
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(LayoutParams source) : base(source.Width, source.Height) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
        }
    }

    public class Window : Java.Lang.Object
    {
        // The root of the content (the activity's layout, the dialog's view).
        public View DecorView { get; internal set; }

        internal IBinder Token { get; } = new WindowToken();

        public void SetBackgroundDrawable(Drawable drawable) { }

        public void SetLayout(int width, int height) { }

        private sealed class WindowToken : Java.Lang.Object, IBinder { }
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum SoftInput
    {
        StateAlwaysHidden = 3,
        AdjustResize = 16,
        AdjustPan = 32
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }
}

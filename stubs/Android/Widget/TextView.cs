// Stands in for the Android SDK's Android.Widget text views and buttons (a plain device, nothing drawn): TextView, EditText, AutoCompleteTextView, Button, CompoundButton, CheckBox.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
    public class TextView : View
    {
        private ICharSequence _text = new Java.Lang.String("");

        public TextView(Context context) : base(context) { }

        // Reads android:text, a literal or "@string/name".
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var text = attrs?.GetAttributeValue(XmlAttributeSet.AndroidNs, "text");
            // Only the "@string/" prefix is resolved. Any other reference, such as
            // "@android:string/ok", becomes the shown text as written, where Android would resolve
            // it.
            if (text != null)
                Text = text.StartsWith("@string/") ? ResourceTable.Value("string", text.Substring(8)) : text;
        }

        public string Text
        {
            get => _text.ToString();
            set => _text = new Java.Lang.String(value);
        }

        public ICharSequence TextFormatted
        {
            get => _text;
            set => _text = value ?? new Java.Lang.String("");
        }

        /// <summary>
        /// The starting color is a fixed opaque black here; on Android it comes from the theme and
        /// the view's style.
        /// </summary>
        public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);

        public ColorStateList TextColors => new ColorStateList(CurrentTextColor);

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public void SetTextColor(Color color) => CurrentTextColor = color;

        /// <summary>
        /// Only the list's default color is kept, so colors for other states, such as disabled or
        /// pressed, are lost, unlike Android.
        /// </summary>
        public void SetTextColor(ColorStateList colors) => CurrentTextColor = colors.DefaultColor;

        // Side pictures are only drawn: nothing to keep.
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }

        // The keyboard's action key (Done ...) pressed in this view.
        public virtual void OnEditorAction(ImeAction actionCode) => EditorAction?.Invoke(this, new EditorActionEventArgs(false, actionCode));

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId)
            {
                Handled = handled;
                ActionId = actionId;
            }

            public ImeAction ActionId { get; }

            public bool Handled { get; set; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }

        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context context) : base(context) { }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool Checked { get; set; }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

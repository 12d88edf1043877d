// Stands in for the Android SDK's Android.Text spannable texts and Android.Text.Style spans (a plain device, nothing drawn: spans only style the drawing, so the text is all that is kept).
using System.Text;
using Android.Graphics;
using Java.Lang;

namespace Android.Text
{
    public interface ISpannable : ICharSequence
    {
        void SetSpan(Object what, int start, int end, SpanTypes flags);
    }

    public class SpannableString : Object, ISpannable
    {
        protected readonly StringBuilder Chars;

        public SpannableString(string source)
        {
            Chars = new StringBuilder(source ?? "");
        }

        public int Length() => Chars.Length;

        /// <summary>
        /// Spans are dropped in this stub, unlike Android, where SetSpan attaches the span to the
        /// range so that later drawing and GetSpans use it.
        /// </summary>
        public void SetSpan(Object what, int start, int end, SpanTypes flags) { }

        public override string ToString() => Chars.ToString();
    }

    public class SpannableStringBuilder : SpannableString
    {
        public SpannableStringBuilder(string text) : base(text) { }

        public SpannableStringBuilder Append(ICharSequence text)
        {
            Chars.Append(text?.ToString());
            return this;
        }

        public SpannableStringBuilder Append(string text)
        {
            Chars.Append(text);
            return this;
        }
    }

    public enum SpanTypes
    {
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34
    }
}

namespace Android.Text.Style
{
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(TypefaceStyle style) { }
    }

    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(int color) { }
    }

    public class BackgroundColorSpan : Java.Lang.Object
    {
        public BackgroundColorSpan(int color) { }
    }

    public class RelativeSizeSpan : Java.Lang.Object
    {
        public RelativeSizeSpan(float proportion) { }
    }
}

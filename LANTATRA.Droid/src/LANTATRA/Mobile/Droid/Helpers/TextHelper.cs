/*
 * Extension helpers for Android UI text. They format dates, times, durations and amounts as
 * display strings, parse user decimal input with clamping, and build styled SpannableStringBuilder
 * text by chaining Append calls that each style only what they add. They also set child views'
 * text and state by id, and do accent-insensitive search highlighting and filtering. Highlight and
 * MatchFilter normalize only the displayed text through RemoveDiacritics, so the search term must
 * arrive already lowercase and without accents.
 */
using Acr.UserDialogs;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Droid.Common;
using Java.Lang;
using Mvx = MvvmCross.Mvx;
using MvvmCross;

namespace LANTATRA.Mobile.Droid.Helpers
{
    public static class TextHelper
    {
        public static Java.Lang.String ToJavaString(this string me)
        {
            return new Java.Lang.String(me);
        }

        /// <summary>
        /// Keeps at most the first 23 characters, and null gives an empty string; a 30-character
        /// tag returns its first 23.
        /// </summary>
        public static string TruncTag(this string tag)
        {
            if (tag == null)
            {
                return "";
            }
            if (tag.Length < 23)
            {
                return tag;
            }
            return tag.Substring(0, 23);
        }

        public static string FormatTime(this System.TimeSpan ts)
        {
            // Adds the span to today's midnight and formats the time part, so spans of a day or
            // more wrap: 25h30 gives 01:30.
            return (System.DateTime.Today + ts).FormatTime();
        }

        public static string FormatDateTime(this System.DateTime dt)
        {
            // A value exactly at midnight is shown as day/month only, with no time part.
            if (dt.TimeOfDay == System.TimeSpan.Zero)
            {
                return $"{dt:dd/MM}";
            }
            return $"{dt:dd/MM HH:mm}";
        }

        public static string FormatDateTime(this System.DateTime? dt)
        {
            if (!dt.HasValue)
            {
                return "";
            }
            return dt.Value.FormatDateTime();
        }

        public static string FormatDate(this System.DateTime dt)
        {
            // Years before 2000, including DateTime.MinValue, display as an empty string.
            if (dt.Year < 2000)
            {
                return "";
            }
            return $"{dt:dd/MM/yyyy}";
        }

        public static string FormatDate(this System.DateTime? dt)
        {
            if (!dt.HasValue)
            {
                return "";
            }
            return dt.Value.FormatDate();
        }

        public static string FormatTime(this System.DateTime dt)
        {
            // The escaped colon is a literal, so the output uses a colon whatever the culture's
            // time separator.
            return $"{dt:HH\\:mm}";
        }

        public static string FormatDuration(this System.TimeSpan ts)
        {
            // Hours exclude whole days, and minutes are padded to two digits: 1h05min gives 1h05,
            // while 25h gives 1h00.
            return ts.ToString("h\\hmm");
        }

        public static string FormatAmount(this decimal d)
        {
            // The currency symbol and separators come from the current culture, with two decimals.
            return string.Format("{0:C2}", d);
        }

        public static string FormatLabel(this decimal d, string format = "N")
        {
            return d.ToString(format);
        }

        public static string FormatInput(this decimal d, string format = "G29")
        {
            // Zero gives an empty string so an input shows blank; G29 drops trailing zeros, so
            // 1.50 becomes 1.5.
            if (d == decimal.Zero)
            {
                return "";
            }
            return d.ToString(format);
        }

        public static decimal ParseDecimal(this TextView v, decimal defaultVal = 0)
        {
            return ParseDecimal(v.Text, defaultVal);
        }

        public static decimal ParseDecimal(this string v, decimal defaultVal = 0)
        {
            // Commas become dots and parsing uses the invariant culture, so 12,5 and 12.5 both
            // give 12.5, while 1.234,5 fails. Results are clamped to ±999,999,999. Null,
            // non-numeric or overflowing input returns defaultVal.
            try
            {
                var d = decimal.Parse(v.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                return System.Math.Min(999999999, System.Math.Max(-999999999, d));
            }
            catch
            {
            }
            return defaultVal;
        }

        public static int AsInt(this decimal d)
        {
            // Clamps to the int range before casting; the cast truncates toward zero, so 2.9 gives
            // 2 and -2.9 gives -2.
            if (d > int.MaxValue)
            {
                return int.MaxValue;
            }
            if (d < int.MinValue)
            {
                return int.MinValue;
            }
            return (int)d;
        }

        /// <summary>
        /// takes a string and returns an Android SpannableStringBuilder object to be used with 
        /// information about: https://developer.android.com/guide/topics/text/spans
        /// </summary>
        /// <param name="txt">will be used to create SpannableStringBuilder</param>
        /// <returns>SpannableStringBuilder</returns>
        public static SpannableStringBuilder Span(this string txt)
        {
            return new SpannableStringBuilder(txt);
        }

        public static SpannableStringBuilder AppendBold(this SpannableStringBuilder sb, ISpannable txt)
        {
            // Reading the length before and after the append makes the span cover only the new
            // text. ExclusiveExclusive keeps text appended later from taking this style. The other
            // Append helpers follow the same pattern and return sb for chaining.
            var sentenceStart = sb.Length();
            sb.Append(txt);
            var sentenceEnd = sb.Length();
            sb.SetSpan(new StyleSpan(TypefaceStyle.Bold), sentenceStart, sentenceEnd, SpanTypes.ExclusiveExclusive);
            return sb;
        }
        public static SpannableStringBuilder AppendBold(this SpannableStringBuilder sb, string fmt, params object[] args)
        {
            // A null or empty format appends nothing but still sets a zero-length span.
            var txt = string.IsNullOrEmpty(fmt) ? "" : string.Format(fmt, args);
            var sentenceStart = sb.Length();
            sb.Append(txt);
            var sentenceEnd = sb.Length();
            sb.SetSpan(new StyleSpan(TypefaceStyle.Bold), sentenceStart, sentenceEnd, SpanTypes.ExclusiveExclusive);
            return sb;
        }
        public static SpannableStringBuilder AppendGrey(this SpannableStringBuilder sb, string fmt, params object[] args)
        {
            return sb.AppendColor(Android.Graphics.Color.Gray, fmt, args);
        }

        public static SpannableStringBuilder AppendColor(this SpannableStringBuilder sb, Android.Graphics.Color color, string fmt, params object[] args)
        {
            var txt = string.IsNullOrEmpty(fmt) ? "" : string.Format(fmt, args);
            var sentenceStart = sb.Length();
            sb.Append(txt);
            var sentenceEnd = sb.Length();
            sb.SetSpan(new ForegroundColorSpan(color), sentenceStart, sentenceEnd, SpanTypes.ExclusiveExclusive);
            return sb;
        }
        public static SpannableStringBuilder AppendSized(this SpannableStringBuilder sb, float proportion, string fmt, params object[] args)
        {
            var txt = string.IsNullOrEmpty(fmt) ? "" : string.Format(fmt, args);
            var sentenceStart = sb.Length();
            sb.Append(txt);
            var sentenceEnd = sb.Length();
            // The proportion scales the text relative to the surrounding size; 1.5 makes it half
            // again as large.
            sb.SetSpan(new RelativeSizeSpan(proportion), sentenceStart, sentenceEnd, SpanTypes.ExclusiveExclusive);
            return sb;
        }

        public static SpannableStringBuilder AppendFmt(this SpannableStringBuilder sb, string fmt, params object[] args)
        {
            sb.Append(string.IsNullOrEmpty(fmt) ? "" : string.Format(fmt, args));
            return sb;
        }

        public static void SetChildTxt(this View v, int id, string fmt, params object[] args)
        {
            // With no args the format is used as is, so braces in plain text are not parsed as
            // placeholders. The assignment throws if no TextView has this id.
            var txt = string.IsNullOrEmpty(fmt) ? "" : args == null || args.Length == 0 ? fmt : string.Format(fmt, args);
            v.FindViewById<TextView>(id).Text = txt;
        }

        public static void SetChildTxt(this Android.App.Activity a, int id, string fmt, params object[] args)
        {
            var txt = string.IsNullOrEmpty(fmt) ? "" : args == null || args.Length == 0 ? fmt : string.Format(fmt, args);
            a.FindViewById<TextView>(id).Text = txt;
        }

        public static void SetChildTxtTransparence(this View v, int id, int alpha)
        {
            var txt = v.FindViewById<TextView>(id);
            // The alpha is applied to the view's current color state list, keeping its per-state
            // colors; 0 is fully transparent and 255 is opaque.
            txt.SetTextColor(txt.TextColors.WithAlpha(alpha));
        }

        public static void SetChildTxt(this View v, int id, System.DateTime dt)
        {
            v.FindViewById<TextView>(id).Text = dt.FormatDateTime();
        }
        public static void SetChildTxt(this View v, int id, ICharSequence txt)
        {
            // TextFormatted keeps any spans on the char sequence, which plain Text would drop.
            v.FindViewById<TextView>(id).TextFormatted = txt;
        }

        public static void SetChildTxt(this View v, int id, string txt, Color color, string search)
        {
            Highlight(v.FindViewById<TextView>(id), txt, color, search);
        }

        public static void SetChildChecked(this View v, int id, bool isChecked)
        {
            v.FindViewById<CompoundButton>(id).Checked = isChecked;
        }

        public static void SetChildVisible(this View v, int id, ViewStates visible)
        {
            v.FindViewById(id).Visibility = visible;
        }
        public static void SetChildEnabled(this View v, int id, bool enabled)
        {
            v.FindViewById(id).Enabled = enabled;
        }

        public static ISpannable Highlight(string txt, Color color, string normalizedSearch)
        {
            return Highlight(new SpannableString(txt), color, normalizedSearch);
        }

        /// <summary>
        /// Only txt is normalized, by RemoveDiacritics and lowercasing, so the search must already
        /// be in that form: "Éléphant" searched with "ele" highlights its first three characters,
        /// but searched with "élé" highlights nothing. Matches do not overlap, because each search
        /// starts after the previous match. The same spannable is changed and returned.
        /// </summary>
        public static ISpannable Highlight(ISpannable txt, Color color, string normalizedSearch)
        {
            var len = txt.Length();
            if (string.IsNullOrEmpty(normalizedSearch))
            {
                return txt;
            }
            if (normalizedSearch.Length > len)
            {
                return txt;
            }

            var normalized = TextHelper.RemoveDiacritics(txt.ToString()).ToLower();

            var asciiIdx = normalized.IndexOf(normalizedSearch);
            while (asciiIdx >= 0)
            {
                // Normalization can change the string's length, so indices are clamped to the
                // original text's length to keep spans in bounds.
                var highlightStartIndex = System.Math.Min(asciiIdx, len);
                var highlightEndIndex = System.Math.Min(asciiIdx + normalizedSearch.Length, len);
                txt.SetSpan(new BackgroundColorSpan(color), highlightStartIndex, highlightEndIndex, SpanTypes.ExclusiveExclusive);
                asciiIdx = normalized.IndexOf(normalizedSearch, asciiIdx + normalizedSearch.Length);
            }
            return txt;
        }


        public static void Highlight(TextView target, ISpannable spannedTxt, Color color, string search)
        {
            if (target == null)
            {
                throw new System.Exception($"target de highlight null pour le texte spannable {spannedTxt}");
            }
            target.TextFormatted = Highlight(spannedTxt, color, search);
        }

        /// <summary>
        /// rend "search" dans txt et l'emballe dans un span coloré...
        /// </summary>
        public static void Highlight(TextView target, string txt, Color color, string search)
        {
            if (target == null)
            {
                throw new System.Exception($"target de highlight null pour le texte {txt}");
            }
            // An empty search, a search longer than the text, or no match at all sets plain text
            // without building a SpannableString. Otherwise each non-overlapping match of the
            // already-normalized search gets a background span, as in the ISpannable overload.
            if (string.IsNullOrEmpty(search))
            {
                target.Text = txt;
                return;
            }
            if (search.Length > txt.Length)
            {
                target.Text = txt;
                return;
            }
            var normalized = TextHelper.RemoveDiacritics(txt).ToLower();
            var asciiIdx = normalized.IndexOf(search);
            if (asciiIdx < 0)
            {
                target.Text = txt;
                return;
            }

            ISpannable formatted = new SpannableString(txt);

            while (asciiIdx >= 0)
            {
                var highlightStartIndex = System.Math.Min(asciiIdx, txt.Length);
                var highlightEndIndex = System.Math.Min(asciiIdx + search.Length, txt.Length);
                formatted.SetSpan(new BackgroundColorSpan(color), highlightStartIndex, highlightEndIndex, SpanTypes.ExclusiveExclusive);
                asciiIdx = normalized.IndexOf(search, asciiIdx + search.Length);
            }
            target.TextFormatted = formatted;
        }

        public static bool MatchFilter(this string txt, string normalizedFilter)
        {
            // An empty filter matches everything, and empty text matches nothing. The text loses
            // its diacritics but the filter is only lowercased, so "Café" matches "cafe" but not
            // "café".
            if (string.IsNullOrEmpty(normalizedFilter))
            {
                return true;
            }

            if (string.IsNullOrEmpty(txt))
            {
                return false;
            }

            return (RemoveDiacritics(txt).ToLowerInvariant().Contains(normalizedFilter.ToLowerInvariant()));
        }

        public static string RemoveDiacritics(params string[] stIn)
        {
            // FormKD splits accented letters into a base letter plus a combining mark, and also
            // expands compatibility forms such as ligatures. Dropping NonSpacingMark characters
            // and recomposing with FormC turns é into e.
            string strFormD = string.Concat(stIn).Normalize(System.Text.NormalizationForm.FormKD);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int ich = 0; ich < strFormD.Length; ich++)
            {
                System.Globalization.UnicodeCategory uc = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(strFormD[ich]);
                if (uc != System.Globalization.UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(strFormD[ich]);
                }
            }

            return (sb.ToString().Normalize(System.Text.NormalizationForm.FormC));
        }


    }

}

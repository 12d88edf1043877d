/*
 * Provides string and date helpers. They escape and unescape text with backslash sequences,
 * convert dates to and from two fixed formats, format byte counts, and join or bulk-add
 * collections. UnProtect reverses Protect, and it hands off to UnProtectOld when its internal
 * placeholder already appears in the input.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System
{
	internal static class Extension
	{
		private static string HRTDateFormat = "yyyyMMddTHHmmss";

		private static string HRDateFormat = "yyyyMMdd HHmmss";

		/// <summary>
		/// Clamps instead of throwing: "abcdef".SubstringNoFail(4, 5) gives "ef", and a start past
		/// the end gives an empty string.
		/// </summary>
		public static string SubstringNoFail(this string s, int startIndex, int length)
		{
			if (startIndex > s.Length)
				return string.Empty;
			
			if (startIndex + length > s.Length)
				return s.Substring(startIndex);
			
			return s.Substring(startIndex, length);
		}

		public static string ToHRTString(this DateTime dt)
		{
			// A DateTime.MinValue date maps to an empty string, and the From methods map an empty
			// string back to MinValue, so an unset date round-trips.
			if (dt.Date == DateTime.MinValue)
				return string.Empty;
			
			return dt.ToString(HRTDateFormat);
		}
		
		public static DateTime FromHRTString(this string dt)
		{
			if (string.IsNullOrEmpty(dt))
				return DateTime.MinValue;
			
			return DateTime.ParseExact(dt,HRTDateFormat,null);
		}
		
		public static string ToHRString(this DateTime dt)
		{
			if (dt.Date == DateTime.MinValue)
				return string.Empty;
			
			return dt.ToString(HRDateFormat);
		}
		
		public static DateTime FromHRString(this string dt)
		{
			if (string.IsNullOrEmpty(dt))
				return DateTime.MinValue;
			
			return DateTime.ParseExact(dt,HRDateFormat,null);
		}
		
		public static string Protect(this string str)
		{
			// Backslashes are doubled first, so the backslashes added by the later replacements
			// are not doubled again.
			return str.Replace("\\","\\\\").Replace("\n","\\n").Replace("\r","\\r").Replace("\t","\\t");
		}
		
		public static string UnProtect(this string strValue)
		{
			if (strValue.Contains("~?!~"))
				return strValue.UnProtectOld();
			StringBuilder stringBuilder = new StringBuilder(strValue);
			// Escaped backslashes are parked on the placeholder before the other sequences are
			// decoded. Backslash, backslash, n therefore yields a literal backslash followed by n,
			// not a newline.
			stringBuilder.Replace("\\\\","~?!~").Replace("\\t","\t").Replace("\\r","\r").Replace("\\n","\n").Replace("~?!~","\\");
			return stringBuilder.ToString();
		}
		
		public static string CleanPath(this string strValue)
		{
			StringBuilder stringBuilder = new StringBuilder(strValue);
			stringBuilder.Replace(".\\", string.Empty).Replace("\\","/");
			return stringBuilder.ToString();
		}

		public static string UnProtectOld(this string strValue)
		{
			StringBuilder stringBuilder = new StringBuilder(1024);
			int start = 0;
			int slash = 0;
			int length = strValue.Length;
			// Decodes one backslash sequence per pass. An unknown sequence keeps its backslash,
			// and a backslash at the very end is kept as it is.
			while (start < length && (slash = strValue.IndexOf('\\',start)) >= 0)
			{
				stringBuilder.Append(strValue.Substring(start, slash - start));
				char c;
				if (++slash < length)
				{
					switch (c = strValue[slash])
					{
						case '\\':
							c = '\\';
							break;
						case 'r':
							c = '\r';
							break;
						case 'n':
							c = '\n';
							break;
						case 't':
							c = '\t';
							break;
						default:
							stringBuilder.Append('\\');
							break;
					}
				}
				else
				{
					c = '\\';
				}
				stringBuilder.Append(c);
				start = slash + 1;
			}
			if (start < length)
			{
				stringBuilder.Append(strValue.Substring(start));
			}
			return stringBuilder.ToString();
		}

		public static string ToDelimitedString<T>(this IEnumerable<T> source, Func<T, string> func)
		{
			return source.ToDelimitedString(",", func);
		}

		public static string ToDelimitedString<T>(this IEnumerable<T> source, string delimiter, Func<T, string> func)
		{
			return string.Join(delimiter, source.Select(func).ToArray());
		}
		
		public static string Memory(this Int64 bytes)
		{
			string unit = "o";
			double val = bytes;
			// Thresholds are strict, so exactly 1024 stays in o while 1536 gives 1.5 ko. N1
			// follows the current culture, and Mo is the largest unit.
			if (val > 1024)
			{
				val = bytes / 1024.0;
				unit = "ko";
				if (val > 1024)
				{
					val /= 1024.0;
					unit = "Mo";
				}
			}
			return string.Format("{0:N1} {1}",val, unit);
		}
		
		public static void AddRange<T>(this ConcurrentBag<T> @this, IEnumerable<T> toAdd)
		{
			// Items are added in parallel, which the concurrent bag allows, and the bag keeps no
			// order.
			toAdd.AsParallel().ForAll(current => @this.Add(current));
		}
	}
}

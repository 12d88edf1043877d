using System;

namespace Milerix.Location.Utils
{
	/// <summary>
	/// Position times: milliseconds since 1970-01-01 UTC.
	/// </summary>
	public static class GPSHelpers
	{
		public static long ToEpoch(DateTime date)
		{
			return new DateTimeOffset(date.ToUniversalTime()).ToUnixTimeMilliseconds();
		}

		/// <summary>
		/// The UTC date of an epoch time in milliseconds.
		/// </summary>
		public static DateTime ParseEpoch(long epoch)
		{
			return DateTimeOffset.FromUnixTimeMilliseconds(epoch).UtcDateTime;
		}
	}
}

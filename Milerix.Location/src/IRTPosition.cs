using System;

namespace Milerix.Location
{
	/// <summary>
	/// A position given by the location provider.
	/// </summary>
	public interface IRTPosition
	{
		double Latitude { get; }

		double Longitude { get; }

		/// <summary>
		/// Speed in metres per second.
		/// </summary>
		float Speed { get; }

		/// <summary>
		/// Time of the fix, in milliseconds since 1970-01-01 UTC (see <see cref="Utils.GPSHelpers"/>).
		/// </summary>
		long Time { get; set; }

		string Provider { get; }

		/// <summary>
		/// True when the position is not to be used (mock or invalid, see <see cref="RTPosition"/>).
		/// </summary>
		bool IsFromMockProvider { get; }

		/// <summary>
		/// Distance in metres to <paramref name="dest"/>.
		/// </summary>
		float DistanceTo(IRTPosition dest);
	}
}

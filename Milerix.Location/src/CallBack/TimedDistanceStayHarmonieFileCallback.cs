using System;
using System.IO;
using Milerix.Location;

namespace Milerix.Location.CallBack
{
	/// <summary>
	/// Adaptation of <see cref="HarmonieFileCallback"/>
	/// Locations are logged when:
	/// <list type="bullet">
	///<item>The distance between the last location and this location is greater than <paramref name="distanceinMeters"/>, and that <paramref name="logPeriod"/> has elapsed since log last location</item>
	///<item>Saves a location when the device is not moved, for <paramref name="logifnomovePeriod"/></item>
	/// </list>
	/// </summary>
	public class TimedDistanceStayHarmonieFileCallback : TimedDistanceHarmonieFileCallback
	{
		protected readonly int _logifnomovePeriod;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Milerix.Location.CallBack.TimedDistanceStayHarmonieFileCallback"/> class.
		/// </summary>
		/// <param name="path">Path.</param>
		/// <param name="tmpPath">Temporary path</param>
		/// <param name="logPeriod">Log period in millisecond</param>
		/// <param name="distanceinMeters">Distance in meters</param>
		/// <param name="logifnomovePeriod">Log ifno move period (when GPS is walking slowly, for x{<paramref name="logifnomovePeriod"/>} millisecond</param>
		/// <param name="comment">Comment</param>
		/// <param name="nBPosToCache">Number of positions in a file.</param>
		public TimedDistanceStayHarmonieFileCallback(string path, string tmpPath, int logPeriod, int distanceinMeters, int logifnomovePeriod, string comment = "empty", int nBPosToCache = 10) : base(path, tmpPath, logPeriod, distanceinMeters, comment, nBPosToCache)
		{
			_logifnomovePeriod = logifnomovePeriod;
		}

		/// <summary>
		/// On location callback.
		/// </summary>
		/// <returns>The location call back.</returns>
		/// <param name="result">Result.</param>
		public override void OnLocationCallBack(IRTPosition result)
		{
			if ((lastLog.AddMilliseconds(_logPeriod) <= DateTime.Now) && (result != null) && (!result.IsFromMockProvider))
			{
				var distToLast = result.DistanceTo(lastLoggedLocation);
				if (distToLast >= _distanceinMeters || lastLog.AddMilliseconds(_logifnomovePeriod) <= DateTime.Now)
				{
					lastLoggedLocation = result;
					lastLog = DateTime.Now;
					StorePosition(result);
				}
			}

		}



	}

}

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
	/// </list>
	/// </summary>
	public class TimedDistanceHarmonieFileCallback : ImmediateHarmonieFileCallback
	{
		protected readonly int _logPeriod;
		protected readonly int _distanceinMeters;

		protected DateTime lastLog = DateTime.MinValue;

		protected IRTPosition lastLoggedLocation = RTPosition.UnknownLocation;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Milerix.Location.CallBack.TimedDistanceHarmonieFileCallback"/> class.
		/// </summary>
		/// <param name="path">Path.</param>
		/// <param name="tmpPath">Tmp path.</param>
		/// <param name="logPeriod">Log period.</param>
		/// <param name="comment">Comment.</param>
		/// <param name="nBPosToCache">Number of positions in a file.</param>
		public TimedDistanceHarmonieFileCallback(string path, string tmpPath, int logPeriod, int distanceinMeters, string comment = "empty", int nBPosToCache = 10) : base(path, tmpPath, comment, nBPosToCache)
		{
			_logPeriod = logPeriod;
			_distanceinMeters = distanceinMeters;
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
				if (distToLast >= _distanceinMeters || lastLoggedLocation == RTPosition.UnknownLocation)
				{
					lastLoggedLocation = result;
					lastLog = DateTime.Now;
					StorePosition(result);
				}
			}

		}



	}
}

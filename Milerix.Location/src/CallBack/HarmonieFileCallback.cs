using System;
using System.IO;
using Android.Locations;
using Android.OS;
using Android.App;

using Milerix.Location.Helper;

namespace Milerix.Location.CallBack
{
	/// <summary>
	/// Adaptation of HarmonieFileCallback in Cordova.
	/// Saves a location every x seconds (milliseconds)
	/// Default behavior. Cache the location localy and when PrepareFile is called, send it to the endpoint
	/// </summary>
	public class HarmonieFileCallback : ImmediateHarmonieFileCallback
	{

		/// <summary>
		/// The log period for position caching.
		/// </summary>
		private readonly int _logPeriod;

		/// <summary>
		/// Date of last position saved to cache.
		/// </summary>
		/// <value>The last log.</value>
		private DateTime lastLog = DateTime.MinValue;


		/// <summary>
		/// Initializes a new instance of the <see cref="T:Milerix.Location.CallBack.HarmonieFileCallback"/> class.
		/// </summary>
		/// <param name="path">Path.</param>
		/// <param name="tmpPath">Temporary path</param>
		/// <param name="logPeriod">Log period.</param>
		/// <param name="comment">Comment.</param>
		/// <param name="nBPosToCache">Number of positions in a file.</param>
		public HarmonieFileCallback(string path, string tmpPath, int logPeriod, string comment = "empty", int nBPosToCache = 10) : base(path, tmpPath, comment, nBPosToCache)
		{
			_logPeriod = logPeriod;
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
				lastLog = DateTime.Now;
				base.OnLocationCallBack(result);
			}
		}

	}

}

using System;
using System.IO;
using System.Threading;
using Milerix.Location.Utils;

namespace Milerix.Location.CallBack
{
	/// <summary>
	/// Adaptation of <see cref="HarmonieFileCallback"/>
	/// Saves a location every <paramref name="logPeriod"/> seconds (milliseconds), whether a new one has been received or not.
	/// </summary>
	public class TimedHarmonieFileCallback : ImmediateHarmonieFileCallback
	{

		/// <summary>
		/// Define Validity of the time saved for the location. If <see cref="OfflineValidityMode.Gap"/> will be calculated at run time. 
		/// If <see cref="OfflineValidityMode.LastKnown"/> will be the validity of the last known position. <see cref="OfflineValidityMode.UpdtatedLast"/> will 
		/// be the time saved (now();
		/// </summary>
		public enum OfflineValidityMode
		{
			/// <summary>
			/// The gap.
			/// </summary>
			Gap,
			/// <summary>
			/// The last known.
			/// </summary>
			LastKnown,
			/// <summary>
			/// The updtated last.
			/// </summary>
			UpdtatedLast
		}

		/// <summary>
		/// The log period for position caching.
		/// </summary>
		private readonly int _logPeriod;

		/// <summary>
		/// Timer for timed flushing.
		/// </summary>
		/// <value>The flush timer.</value>
		private System.Threading.Timer _flushTimer;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Milerix.Location.CallBack.TimedHarmonieFileCallback"/> class.
		/// </summary>
		/// <param name="path">Path.</param>
		/// <param name="tmpPath">Temporary path.</param>
		/// <param name="logPeriod">Log period.</param>
		/// <param name="comment">Comment.</param>
		/// <param name="nBPosToCache">N number Positions to cache.</param>
		public TimedHarmonieFileCallback(string path, string tmpPath, int logPeriod, string comment = "empty", int nBPosToCache = 10) : base(path, tmpPath, comment, nBPosToCache)
		{
			_flushTimer = new System.Threading.Timer((state) => { Flush(); });
			_logPeriod = logPeriod;
		}

		/// <summary>
		/// Define validity mode.
		/// </summary>
		/// <value>The validity mode.</value>
		public OfflineValidityMode ValidityMode { get; set; }


		/// <summary>
		/// Sets a value indicating whether this <see cref="T:Milerix.Location.CallBack.TimedHarmonieFileCallback"/> is location enabled.
		/// </summary>
		/// <value><c>true</c> if is location listener started; otherwise, <c>false</c>.</value>
		public override void SetStarted(bool bStarted)
		{
			if (bStarted)
			{
				_flushTimer.Change(0, _logPeriod);
			}
			else
			{
				_flushTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
			}
			base.SetStarted(bStarted);
		}

		/// <summary>
		/// On location callback.
		/// </summary>
		/// <returns>The location call back.</returns>
		/// <param name="result">Result.</param>
		public override void OnLocationCallBack(IRTPosition result)
		{

		}

		/// <summary>
		/// Flush this instance.
		/// </summary>
		public virtual void Flush()
		{
			if (LastLocation == null || RTPosition.UnknownLocation == LastLocation)
			{
				return;
			}
			IRTPosition locToCache = LastLocation;
			if ((LastLocation != null) && (!LastLocation.IsFromMockProvider))
			{
				if (LastLocation.Time <= GPSHelpers.ToEpoch(DateTime.UtcNow.AddMilliseconds(-_logPeriod)))
				{
					switch (this.ValidityMode)
					{
						case OfflineValidityMode.Gap: return;
						case OfflineValidityMode.UpdtatedLast:
							locToCache = new RTPosition(locToCache);
							locToCache.Time = GPSHelpers.ToEpoch(DateTime.UtcNow);
							break;
						case OfflineValidityMode.LastKnown:
						default:
							break;
					}
				}
			}
			StorePosition(locToCache);
		}

		/// <summary>
		/// Stops the flush timer, then releases the wake lock.
		/// </summary>
		public override void Dispose()
		{
			_flushTimer.Dispose();
			base.Dispose();
		}

	}
}

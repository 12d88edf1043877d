using System;
using Milerix.Location.Helper;
using Android.OS;

namespace Milerix.Location.CallBack
{
	/// <summary>
	/// Immediate callback. Cache the location locally
	/// </summary>
	public class ImmediateHarmonieFileCallback : IRTLocationCallback, System.IDisposable
	{
		protected internal HarmonieFileHelper harmonieFileHelper;


		/// <summary>
		/// Sets a value indicating whether this <see cref="T:Milerix.Location.CallBack.ImmediateHarmonieFileCallback"/> is location enabled.
		/// </summary>
		/// <value><c>true</c> if is location listener started; otherwise, <c>false</c>.</value>
		public virtual void SetStarted(bool bStarted)
		{
			if (!bStarted)
			{
				harmonieFileHelper?.PrepareFileToBeSent();
			}
		}


		/// <summary>
		/// Gets or sets the last location cached.
		/// </summary>
		/// <value>The last location.</value>
		public virtual IRTPosition LastLocation { get; set; } = RTPosition.UnknownLocation;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Milerix.Location.CallBack.ImmediateHarmonieFileCallback"/> class.
		/// </summary>
		/// <param name="path">Path.</param>
		/// <param name="tmpPath">Temporary path</param>
		/// <param name="comment">Comment.</param>
		/// <param name="nBPosToCache">Number of positions in a file.</param>
		public ImmediateHarmonieFileCallback(string path, string tmpPath, string comment = "empty", int nBPosToCache = 10)
		{
			harmonieFileHelper = new HarmonieFileHelper(path, tmpPath, comment, nBPosToCache);

			var pm = (PowerManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.PowerService);
			wakeLockCPU = pm.NewWakeLock(WakeLockFlags.Partial, "ImmediateHarmonieFileCallback.MyWakeLockGPSCPU");
			wakeLockCPU.Acquire();
		}

		~ImmediateHarmonieFileCallback()
		{
			wakeLockCPU?.Release();
		}


		/// <summary>
		/// Sets the comment.
		/// </summary>
		/// <param name="val">Value.</param>
		public virtual void SetComment(string val)
		{
			harmonieFileHelper.SetComment(val);
		}

		/// <summary>
		/// Delegate Method that should be used. Method signature should match <see cref="OnLocationCallBack(IRTPosition)"/>.
		/// </summary>
		/// <value>The location call back.</value>
		public virtual Action<IRTPosition> LocationCallBack => OnLocationCallBack;

		/// <summary>
		/// Called when a location is ready to be used.
		/// </summary>
		/// <param name="result">Result.</param>
		public virtual void OnLocationCallBack(IRTPosition result)
		{
			StorePosition(result);
		}

		/// <summary>
		/// Stores the position.
		/// <remarks> Position is written to the Harmonie location file.</remarks>
		/// </summary>
		/// <param name="position">Position.</param>
		public virtual void StorePosition(IRTPosition position)
		{
			harmonieFileHelper.WriteLocationToFile(position);
		}

		#region IDisposable Support
		/// <summary>
		/// Wake lock CPU.
		/// </summary>
		/// <value>The wake lock CPU.</value>
		private Android.OS.PowerManager.WakeLock wakeLockCPU;

		/// <summary>
		/// Releases and disposes the wake lock.
		/// </summary>
		public virtual void Dispose()
		{
			wakeLockCPU?.Release();
			wakeLockCPU?.Dispose();
			wakeLockCPU = null;
		}
		#endregion
	}
}

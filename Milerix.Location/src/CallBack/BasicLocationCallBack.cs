using System;
using Milerix.Location;

namespace Milerix.Location.CallBack
{

	/// <summary>
	/// Minimal RTLocationCallback that holds the last known location.
	/// </summary>
	public class BasicLocationCallBack : IRTLocationCallback, System.IDisposable
	{
		/// <summary>
		/// Last known location <see cref="RTPosition.UnknownLocation"/>.
		/// </summary>
		/// <value>The last location.</value>
		public IRTPosition LastLocation { get; set; } = RTPosition.UnknownLocation;

		/// <summary>
		/// Delegate Method that should be used. Method signature should match <see cref="OnLocationCallBack(IRTPosition)"/>.
		/// </summary>
		/// <value>The location call back.</value>
		public virtual Action<IRTPosition> LocationCallBack => OnLocationCallBack;

		/// <summary>
		/// Sets a value indicating whether this <see cref="T:Milerix.Location.CallBack.BasicLocationCallBack"/> is location enabled.
		/// </summary>
		/// <value><c>true</c> if is location listener started; otherwise, <c>false</c>.</value>
		public virtual void SetStarted(bool bStarted)
		{ }

		/// <summary>
		/// Called when a location is ready to be used.
		/// </summary>
		/// <param name="result">Result.</param>
		public virtual void OnLocationCallBack(IRTPosition result)
		{
			if (result != null)
			{
				LastLocation = result;
			}
		}

		/// <summary>
		/// Stores the position.
		/// </summary>
		/// <param name="position">Position.</param>
		public virtual void StorePosition(IRTPosition position)
		{ }

		/// <summary>
		/// Call it directly BasicLocationCallBack is no longer needed.
		/// </summary>
		public void Dispose()
		{
		}
	}
}

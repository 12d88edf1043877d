using System;

namespace Milerix.Location
{
	/// <summary>
	/// Receives the positions of the location service.
	/// </summary>
	public interface IRTLocationCallback
	{
		/// <summary>
		/// Last position received by the location service.
		/// </summary>
		IRTPosition LastLocation { get; set; }

		/// <summary>
		/// Method called with each position.
		/// </summary>
		Action<IRTPosition> LocationCallBack { get; }

		/// <summary>
		/// Called when the location updates start (true) and stop (false).
		/// </summary>
		void SetStarted(bool bStarted);
	}
}

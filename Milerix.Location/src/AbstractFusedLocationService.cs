using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using Milerix.Harmonie;
using Milerix.Interface;
using Milerix.Location.CallBack;
using Milerix.Notifier;

namespace Milerix.Location
{
	/// <summary>
	/// Location service on the device's location manager (GPS provider).
	/// Each position goes to the location callback and to <see cref="TrackingProviderSend"/>.
	/// Started in foreground (tracking), the callback is a <see cref="HarmonieFileCallback"/> writing the positions to the
	/// Harmonie GPS folder (Project.GpsFilesPath) for the sync, with <see cref="InfoSup"/> as comment, and the tracking
	/// notification is shown until the updates stop; otherwise a <see cref="BasicLocationCallBack"/> only keeps the last position.
	/// </summary>
	public abstract class AbstractFusedLocationService : Java.Lang.Object, ILocationService, ILocationListener
	{
		/// <summary>
		/// Id of the tracking notification.
		/// </summary>
		public static readonly int NOTIF_ID = MilerixNotifier.BASENOTIF_ID + 1;

		/// <summary>
		/// Minimum time between two location updates, in milliseconds.
		/// </summary>
		protected const long UpdateInterval = 10000;

		/// <summary>
		/// Minimum time between two positions written for the sync, in milliseconds.
		/// </summary>
		protected const int LogPeriod = 30000;

		private IRTLocationCallback _callback = new BasicLocationCallBack();
		private bool _forground;
		private string _infoSup;

		public bool IsStarted { get; private set; }

		/// <summary>
		/// Information on what is tracked (the trip number), written as comment with the positions.
		/// </summary>
		public string InfoSup
		{
			get { return _infoSup; }
			set
			{
				_infoSup = value;
				(_callback as ImmediateHarmonieFileCallback)?.SetComment(value);
			}
		}

		private static LocationManager Manager => (LocationManager)Application.Context.GetSystemService(Context.LocationService);

		public void GetCurrentLocation(out double latitude, out double longitude)
		{
			GetCurrentLocation(out latitude, out longitude, out DateTime lastKnownGoodTime);
		}

		/// <summary>
		/// Last valid position received, else the device's last known one; 0, 0 and DateTime.MinValue when there is none.
		/// </summary>
		public void GetCurrentLocation(out double latitude, out double longitude, out DateTime LastKnownGoodTime)
		{
			IRTPosition position = _callback.LastLocation;
			if (position == null || position.IsFromMockProvider)
			{
				var last = Manager.GetLastKnownLocation(LocationManager.GpsProvider);
				position = last == null ? RTPosition.UnknownLocation : new RTPosition(last);
			}
			if (position.IsFromMockProvider)
			{
				latitude = 0;
				longitude = 0;
				LastKnownGoodTime = DateTime.MinValue;
				return;
			}
			latitude = position.Latitude;
			longitude = position.Longitude;
			LastKnownGoodTime = Utils.GPSHelpers.ParseEpoch(position.Time);
		}

		/// <summary>
		/// Starts the location updates; started in background, a start in foreground restarts them in foreground.
		/// </summary>
		public void StartRequestingLocationUpdates(bool forground)
		{
			if (IsStarted && (_forground || !forground))
			{
				return;
			}
			StopRequestionLocationUpdates();
			_forground = forground;
			_callback = CreateCallback(forground);
			_callback.SetStarted(true);
			Manager.RequestLocationUpdates(LocationManager.GpsProvider, UpdateInterval, 0, this);
			IsStarted = true;
			if (forground)
			{
				MilerixNotifier.Notif(NOTIF_ID, MilerixNotifier.GetGroupedNotificationBuilder());
			}
		}

		public void StopRequestionLocationUpdates()
		{
			if (!IsStarted)
			{
				return;
			}
			Manager.RemoveUpdates(this);
			IsStarted = false;
			_callback.SetStarted(false);
			(_callback as IDisposable)?.Dispose();
			_callback = new BasicLocationCallBack();
			if (_forground)
			{
				MilerixNotifier.RemoveNotif(NOTIF_ID);
			}
		}

		public void OnLocationChanged(Android.Locations.Location location)
		{
			var position = new RTPosition(location);
			_callback.LastLocation = position;
			_callback.LocationCallBack(position);
			TrackingProviderSend(position);
		}

		/// <summary>
		/// Sends the position to the tracking server; nothing here.
		/// </summary>
		protected virtual Task TrackingProviderSend(IRTPosition location)
		{
			return Task.CompletedTask;
		}

		private IRTLocationCallback CreateCallback(bool forground)
		{
			var project = SyncHelper.Instance?.Project;
			if (!forground || string.IsNullOrEmpty(project?.GpsFilesPath))
			{
				return new BasicLocationCallBack();
			}
			string root = SyncHelper.Instance.RootPath.PlatformRootPath;
			return new HarmonieFileCallback(Path.Combine(root, project.GpsFilesPath), Path.Combine(root, "gpstmp"), LogPeriod, InfoSup);
		}
	}
}

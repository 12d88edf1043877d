/*
 * Hosts a Scandit barcode picker in a scanning activity and keeps it in step with the activity
 * lifecycle through the state held in _state. InitScandIt creates the picker lazily, either at
 * once or once the container's binding context gets a data context. InitScanArea builds the picker
 * and marks it Paused. EnableScandit then moves it from Paused through Ready to Active, and
 * DisableScandit moves it from Active back to Paused, or disposes it when asked to stop. Every
 * pause disposes the picker, so each resume rebuilds it from Stopped.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using LANTATRA.Droid.Barcode.Scandit;
using LANTATRA.Mobile.Core.Interface;
using MvvmCross.Platforms.Android.Binding.Views;
using ScanditBarcodePicker.Android;

namespace LANTATRA.Droid.Views
{
	public abstract class BaseScanDitActivity<TViewModel>
		: BaseScanActivity<TViewModel>
		where TViewModel : class, MvvmCross.ViewModels.IMvxViewModel, MvvmCross.ViewModels.IMvxNotifyPropertyChanged, IScanDitListenerViewModel
	{
		#region enum

		/// <summary>
		/// Order matters: InitScandIt compares with &gt;, so any state after Stopped means a picker
		/// already exists.
		/// </summary>
		enum State
		{
			Undefined,
			Stopped,
			Paused,
			Ready,
			Active
		};

		#endregion

		#region members

		private BarcodePicker _picker;
		/// <summary>
		/// Set while a scan is being handled so further Scan events are dropped; protected so
		/// subclasses can also mute scanning.
		/// </summary>
		protected bool _ignore = false;
		private State _state = State.Undefined;
		private bool InitScanAreaDone;

		#endregion

		#region methods

		#region life - behaviour

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// When Scandit is not allowed, the later EnableScandit from OnResume still reaches
			// InitScandIt, and InitScanArea returns early there.
			if (ViewModel.CanUseScandit)
			{
				InitScandIt();
			}
		}

		protected override void OnResume()
		{
			EnableScandit();
			base.OnResume();
		}

		protected override void OnPause()
		{
			// Stopping disposes the picker, so the next OnResume finds it null and rebuilds it
			// through InitScandIt from the Stopped state.
			DisableScandit(true);
			base.OnPause();
		}

		protected override void OnDestroy()
		{
			// terminate when closing app
			DisableScandit(true);
			base.OnDestroy();
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			// Drops everything the base class just saved, so a recreated activity receives an
			// empty bundle.
			outState.Clear();
		}

		#endregion

		#region scandit

		protected void RefreshScandit()
		{
			if (ViewModel.IsScanditMode)
			{
				EnableScandit();
			}
			else
			{
				DisableScandit();
			}
		}

		private void EnableScandit()
		{
			// re-enabling scandit
			if (_picker != null && ViewModel.CanUseScandit)
			{
				// From Paused both blocks run in one call, ending Active; the Scan handler is
				// attached only here and removed only in DisableScandit, so it is not attached
				// twice.
				if (State.Paused == _state)
				{
					_picker.Scan += Picker_Scan;
					_picker.ResumeScanning();
					_state = State.Ready;
				}

				if (State.Ready == _state)
				{
					_picker.StartScanning();
					_state = State.Active;
				}
			}
			else
			{
				// Scandit Init
				InitScandIt();
			}
		}

		private void DisableScandit(bool stop = false)
		{
			if (_picker != null)
			{
				if (State.Active == _state)
				{
					_picker.Scan -= Picker_Scan;
					_picker.PauseScanning();
					_state = State.Paused;
				}

				if (stop)
				{
					_picker.StopScanning();
					_picker.Dispose();
					_picker = null;
					_state = State.Stopped;
				}
			}
		}

		private void InitScandIt()
		{
			if (_state > State.Stopped)
			{
				return;
			}

			// actual context
			var container = FindViewById<MvxFrameControl>(Resource.Id.container);

			if (container != null)
			{
				// first init
				if (_state == State.Undefined) // just once
				{
					try
					{
						// Subscribed only while Undefined, so it is added once; every later
						// non-null data context calls InitScanArea, which returns at once if a
						// picker exists.
						container.BindingContext.DataContextChanged += (s, e) =>
						{
							if (s is MvvmCross.Binding.BindingContext.IMvxBindingContext bc && bc.DataContext == null)
							{
								return;
							}

							InitScanArea(this, container);

						};
					}
					catch (Exception)
					{
						throw;
					}

				}
				else if (_state == State.Stopped) // from inactive (menu changes, ...)
				{
					InitScanArea(this, container);
				}
			}
			else
			{
				// main context
				InitScanArea(this, container);
			}
		}

		private void InitScanArea(Android.App.Activity act, MvxFrameControl container)
		{
			if (!ViewModel.CanUseScandit)
			{
				return;
			}

			if (_picker != null)
			{
				return;
			}

			FrameLayout cam = null;

			// main control
			cam = FindViewById<FrameLayout>(Resource.Id.camera_feed_yolo);

			// MVX child control
			if (container != null)
			{
				// When the container exists, its lookup replaces the activity-level result, even
				// if it finds nothing.
				cam = container.FindViewById<FrameLayout>(Resource.Id.camera_feed_yolo);
			}

			if (cam != null)
			{
				// The helper fills _picker through the out parameter; marking it Paused lets
				// EnableScandit resume and start it, ending Active.
				ScanditHelper.SetScanditLicence(this, cam, out _picker);

				_state = State.Paused;

				
				EnableScandit();

			}
			InitScanAreaDone = true;
		}

		private async void Picker_Scan(object sender, ScanEventArgs e)
		{
			if (_ignore)
			{
				return;
			}
			_ignore = true;

			// Only the first newly recognized code of the event is handled.
			var scannedCode = e?.P0?.NewlyRecognizedCodes?.FirstOrDefault();

			if (scannedCode != null)
			{
				// Scanning stays paused while the view model awaits the code; _picker may be
				// disposed by then, hence the null-conditional resume.
				_picker.PauseScanning();
				await ViewModel?.HandleScannedBarCode(scannedCode.Data, ScannedBarCodeSource.Scandit);
				_picker?.ResumeScanning();
				_ignore = false;
			}
		}



		#endregion

		#endregion
	}
}

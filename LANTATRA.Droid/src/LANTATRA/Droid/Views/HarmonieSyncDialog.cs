/*
 * Full-screen dialog that runs a data synchronization through the sync helper singleton and
 * mirrors its progress in the view model. On first creation it subscribes to the helper's sync,
 * patch and table events and to the view model's patch, animation, close and sync requests, then
 * calls Ready. Table events record whether the CAB_CONFIG or CAB_STRUCTURE table changed, and the
 * finish event reloads the cab configuration only in that case. Closing unsubscribes the helper
 * events, stops the animation and dismisses the dialog. Two registered subclasses give the same
 * behaviour to two view models.
 */
using System;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using LANTATRA.Mobile.Core.ViewModels;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace LANTATRA.Droid.Views
{
	public abstract class HarmonieSyncDialogBase<TViewModel> : MvxDialogFragment<TViewModel>
		where TViewModel : class, MvvmCross.ViewModels.IMvxViewModel, IHarmonieSyncDialogViewModel
	{
		/// <summary>
		/// Taken from the imgSync image; null when its drawable is not an AnimationDrawable, which
		/// the null-conditional calls tolerate.
		/// </summary>
		private AnimationDrawable _anim;

		public readonly Guid idView = Guid.NewGuid();
		/// <summary>
		/// Cleared when a sync starts and set by table events for the two cab tables, so the finish
		/// handler knows whether they changed during this sync.
		/// </summary>
		private bool reload_cabs;

		public HarmonieSyncDialogBase() : base() { }
		~HarmonieSyncDialogBase() { }
		public HarmonieSyncDialogBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			this.EnsureBindingContextIsSet();

			View view = this.BindingInflate(Resource.Layout.view_harmonie_sync, container);
			_anim = view.FindViewById<ImageView>(Resource.Id.imgSync).Drawable as AnimationDrawable;
			return view;
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// Only on a fresh view with a view model; on recreation from saved state nothing is
			// subscribed and Ready is not called again.
			if (savedInstanceState == null && ViewModel != null)
			{
				// Restart is true when the default project has no device id yet.
				ViewModel.Restart = string.IsNullOrEmpty(Milerix.Harmonie.SyncHelper.Instance.Conf.GetDefaultProject().DeviceId);

				Milerix.Harmonie.SyncHelper.Instance.Events.SyncEvent += Events_SyncEvent;
				Milerix.Harmonie.SyncHelper.Instance.Events.PatchEvent += Events_PatchEvent;
				Milerix.Harmonie.SyncHelper.Instance.Events.TableEvent += Events_TableEvent;

				ViewModel.RequestPatch += OnRequestPatchRequested;
				ViewModel.RequestAnimation += OnRequestAnimation;
				ViewModel.RequestClose += ViewModel_RequestClose;
				ViewModel.RequestSync += OnRequestSyncRequested;

				ViewModel.Ready();
			}
		}

		private void Events_TableEvent(object sender, EventArgs e)
		{
			var arg = e as Milerix.Harmonie.TableEventArgs;
			if (arg.TableName == "CAB_CONFIG" || arg.TableName == "CAB_STRUCTURE")
			{
				reload_cabs = true;
			}
		}

		public override void OnStart()
		{
			base.OnStart();
			Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
		}

		public override void OnPause()
		{
			base.OnPause();
		}

		public override void OnResume()
		{
			base.OnResume();
		}
		private void OnRequestSyncRequested(object sender, EventArgs e)
		{
			Milerix.Harmonie.SyncHelper.Instance.StartAsync();
		}

		private void OnRequestPatchRequested(object sender, EventArgs e)
		{
			Milerix.Harmonie.SyncHelper.Instance.DoPatch(ViewModel.Patch, false);
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		private void ViewModel_RequestClose(object sender, EventArgs e)
		{
			Milerix.Harmonie.SyncHelper.Instance.Events.SyncEvent -= Events_SyncEvent;
			Milerix.Harmonie.SyncHelper.Instance.Events.PatchEvent -= Events_PatchEvent;
			Milerix.Harmonie.SyncHelper.Instance.Events.TableEvent -= Events_TableEvent;

			// 0 makes OnRequestAnimation stop the animation before the dialog goes away.
			OnRequestAnimation(this, 0);
			Dismiss();
		}

		private void OnRequestAnimation(object sender, int e)
		{
			try
			{
				// Runs on the current top activity's UI thread, where views must be driven; 0
				// stops, 1 starts, any other value does nothing, and any exception is swallowed.
				MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity.RunOnUiThread(
					() =>
					{

						if (e == 0)
						{
							_anim?.Stop();
						}
						else if (1 == e)
						{
							_anim?.Start();
						}
					});
			}
			catch
			{
			}
		}

		private void Events_PatchEvent(object sender, EventArgs e)
		{
			var arg = e as Milerix.Harmonie.PatchEventArgs;
			ViewModel.Patch = arg.FilePath;
		}

		private void Events_SyncEvent(object sender, EventArgs e)
		{
			var arg = e as Milerix.Harmonie.SyncEventArgs;

			if (arg.Code == Milerix.Harmonie.SyncOperation.Start)
			{
				reload_cabs = false;
				ViewModel.SyncStarted();
			}
			else if (arg.Code == Milerix.Harmonie.SyncOperation.Finish)
			{
				if (reload_cabs)
				{
					// Cab configuration reloads only if a cab table event arrived since the last
					// start; parcel cab configs are reset after every finish.
					Repository.Assistants.AssistantCabConfig.Instance.Init();
				}

				Repository.Assistants.AssistantParcelConfig.ResetCabConfigs();

				// Success is judged by the helper's last error code being SendReceiveOk, not by
				// the event itself.
				ViewModel.SyncFinished(Milerix.Harmonie.SyncHelper.Instance.LastErrorCode == Milerix.Harmonie.ErrorCodes.SendReceiveOk, arg.Code.ToString(), arg.Message);

			}
			else
			{
				// Any code other than Start and Finish counts as progress and forwards its
				// message.
				ViewModel.SyncProgress(arg.Message);
			}

		}
		/// <summary>
		/// String form of the per-instance Guid created at construction.
		/// </summary>
		public String IdView
		{
			get { return idView.ToString(); }
		}
	}

	[MvxDialogFragmentPresentation]
	[Register("LANTATRA.Droid.Views.HarmonieSyncDialog")]
	public class HarmonieSyncDialog : HarmonieSyncDialogBase<HarmonieSyncDialogViewModel>
	{
		public HarmonieSyncDialog() : base() { }
	}

	[MvxDialogFragmentPresentation]
	[Register("LANTATRA.Droid.Views.HarmonieNoContinueSyncDialog")]
	public class HarmonieNoContinueSyncDialog : HarmonieSyncDialogBase<HarmonieSyncNoContinueDialogViewModel>
	{
		public HarmonieNoContinueSyncDialog() : base() { }
	}
}

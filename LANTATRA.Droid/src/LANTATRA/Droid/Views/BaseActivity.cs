/*
 * Base for the app's MvvmCross activities. It inflates the layout each subclass names, and sends
 * the user back to the splash screen when creation fails or the dock web-service context is
 * missing or disconnected. The redirect restarts the task and kills the process. The warning,
 * login, splash and maintenance screens are exempt, which avoids a redirect loop. The Android back
 * button is first offered to the view model when it implements IBackViewModel.
 */
using Android.Content;
using Android.OS;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.WSCalls.Dock;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using LANTATRA.Mobile.Core.Interface;
using IndexOutOfBoundsException = Java.Lang.IndexOutOfBoundsException;
using Process = Android.OS.Process;
using Microsoft.AppCenter.Crashes;

namespace LANTATRA.Droid.Views
{
    public abstract class BaseActivity<TViewModel> : MvxFragmentActivity<TViewModel>
        where TViewModel : class, IMvxViewModel
    {
        /// <summary>
        /// Layout resource id passed to SetContentView in OnCreate.
        /// </summary>
        protected abstract int LayoutResource { get; }

        protected override async void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(LayoutResource);
            }
            catch (Exception ex)
            {
                // The crash report carries only one property, a key naming this class with an
                // empty value.
                var properties = new Dictionary<string, string>
                {
                    {"BaseActivity", "" },
                };
                LogHelper.Error("RESTORE", ex);
                Crashes.TrackError(ex, properties);
                RedirectToLogin();
            }
            // Runs after the try block whether or not that block failed, so an activity restored
            // without a live dock connection is also redirected.
            if (WSContextDock.Instance == null || !WSContextDock.Instance.Connected)
            { 
                RedirectToLogin();
            }
        }

        private void RedirectToLogin()
        {
            if (this is LANTATRA.Mobile.Droid.Views.WarningTrackingOBCActivity)
            {
                // si cette fenetre est affichée, pas de redirection sinon boucle de redirections
                return;
            }

            // The splash screen is the redirect target. Login and maintenance are also excluded,
            // so these activities are never redirected.
            if (!(this is LoginActivity || 
                this is LANTATRA.Mobile.Droid.SplashScreen ||
                this is LANTATRA.Mobile.Droid.Views.MaintenanceActivity))
            {
                LogHelper.Warn("RESTORE", "RedirectToLogin");

                var intent = new Intent(this, typeof(LANTATRA.Mobile.Droid.SplashScreen));
                // NewTask together with ClearTask empties the current task, so the splash screen
                // starts with no older activities behind it.
                intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask | ActivityFlags.ClearTask);
                LogHelper.Warn("RESTORE", "StartActivity");
                StartActivity(intent);
                LogHelper.Warn("RESTORE", "Finish");
                Finish();
                LogHelper.Warn("RESTORE", "kill");
                // Ending the process after starting the splash screen discards all in-memory state
                // held by this process.
                Process.KillProcess(Process.MyPid());
            }
        }

        /// <summary>
        /// Gère le bouton retour Androïd
        /// </summary>
        public override async void OnBackPressed()
        {
            var vm = (ViewModel as IBackViewModel);
            // si le bouton retour est défini on l'execute
            if (vm != null)
            {
                // A true result means the view model handled the back press. False falls through
                // to the default behaviour, which can close the activity.
                bool ret = await vm.OnBackAsync();
                if (!ret)
                {
                    base.OnBackPressed();
                }
            }
            else
            {
                base.OnBackPressed();
            }
        }
    }
}

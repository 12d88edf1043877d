/*
 * Shows progress dialogs from UserDialogs, either around one awaited task or between paired
 * StartProgress and EndProgress calls. The paired calls keep the dialog in _dialog, and Setup
 * registers this class as a singleton, so every caller shares that field.
 */
using Acr.UserDialogs;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Java.Lang;
using LANTATRA.Mobile.Core.Interface;
using System;
using System.Threading.Tasks;
using Mvx = MvvmCross.Mvx;
using MvvmCross;
using MvxApplication = Android.App.Application;
using Android.App;
using Android.Views;
using Android.Widget;
using LANTATRA.Mobile.Droid.Common;
using Java.Util;
using AndroidX.Core.Content;
using LANTATRA.Logger;
namespace LANTATRA.Mobile.Droid.DependencyService
{
    public class DialogHelper : IDialogHelper
    {
        IProgressDialog _dialog;
        public async Task ExecuteAsync(Func<Task> toExecute)
        {
            // Prepares a Looper for the current thread only when it has none, since Looper.Prepare
            // throws if called a second time on the same thread.
            if (Looper.MyLooper() == null)
            {
                Looper.Prepare();
            }

            using (var dialog = UserDialogs.Instance.Progress(new ProgressDialogConfig() { Title = string.Empty }))
            {
                dialog.Show();
                await toExecute();
                dialog.Hide();
            }
        }

        public async Task StartProgress()
        {
            // Closing any previous dialog first means _dialog never loses track of a dialog that
            // is still shown.
            EndProgress();
            // au cas où on change de contexte on peut refaire l'init (idempotent)
            if (Looper.MyLooper() == null)
            {
                Looper.Prepare();
            }

            _dialog = UserDialogs.Instance.Progress(new ProgressDialogConfig() { Title = string.Empty });
            _dialog.Show();
            // Task.Yield makes the method finish asynchronously, after Show has been called.
            await Task.Yield();
        }

        public void EndProgress()
        {
            // Does nothing when no dialog is held, so EndProgress can be called without a matching
            // StartProgress.
            _dialog?.Hide();

            _dialog?.Dispose();
            _dialog = null;
        }
    }
}

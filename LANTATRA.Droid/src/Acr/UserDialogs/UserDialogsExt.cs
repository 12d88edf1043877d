/*
 * Replaces the shared UserDialogs instance with a subclass that can give a confirm dialog's
 * positive button keyboard focus when it opens. Confirm records its config in a field. Show reads
 * that field on the UI thread to pick a show listener, then clears it. Each listener adjusts the
 * positive button's focus once the dialog appears.
 */
using System;

using Android.App;
using Android.Content;
using Android.Widget;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Content.PM;

namespace Acr.UserDialogs
{
    public static class UserDialogsExt
    {
        public static void Init( Func<Activity> topActivityFactory)
        {
            // From this call on, UserDialogs.Instance is the extended implementation built with
            // the given activity factory.
            UserDialogs.Instance = new UserDialogsImplExt(topActivityFactory);
        }
    }
    public class UserDialogsImplExt : UserDialogsImpl
    {
        /// <summary>
        /// Config of the latest Confirm call, kept only until the next dialog is built in Show.
        /// </summary>
        protected IStandardDialogConfig myConfig;


        public UserDialogsImplExt(Func<Activity> topActivityFactory) : base(topActivityFactory)
        {    
        }
        public override IDisposable Confirm(ConfirmConfig config)
        {
            myConfig = config;
            return base.Confirm(config);
        }
        protected override IDisposable Show(Activity activity, Func<Dialog> dialogBuilder)
        {
            Dialog dialog = null;

            activity.SafeRunOnUi(() =>
            {
                dialog = dialogBuilder();
                // Only a ConfirmConfigExt with PositiveAsDefault set gives the positive button
                // focus; any other config, or none, clears its focus.
                if (myConfig is ConfirmConfigExt c && c.PositiveAsDefault)
                    dialog.SetOnShowListener(new MyPositiveShowListener ());
                else
                    dialog.SetOnShowListener(new MyDefaultShowListener());

                // Cleared so that a later dialog not started through Confirm does not reuse this
                // confirm's setting.
                myConfig = null;
                dialog.Show();

            });
            // Disposing dismisses the dialog if it is still on screen and then releases it, also
            // on the UI thread.
            return new DisposableAction(() =>
            {
                activity.SafeRunOnUi(() =>
                {
                    if (dialog.IsShowing)
                        dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                });
            });
        }
    }
    public class MyPositiveShowListener: Java.Lang.Object, IDialogInterfaceOnShowListener
    {
        public void OnShow(IDialogInterface dialog)
        {
            if (dialog is AlertDialog a)
            {
                Button button = a.GetButton((int)DialogButtonType.Positive);
                button.Focusable = true;
                // In touch mode RequestFocus only succeeds on views that are focusable in touch
                // mode, so this is set first.
                button.FocusableInTouchMode = true;
                button.RequestFocus();
            }
        }
    }
    public class MyDefaultShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
    {
        public void OnShow(IDialogInterface dialog)
        {
            if (dialog is AlertDialog a)
            {
                Button button = a.GetButton((int)DialogButtonType.Positive);
                button.ClearFocus();
            }
        }
    }
}

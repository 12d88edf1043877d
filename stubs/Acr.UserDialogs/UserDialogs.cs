// Stand-in for Acr.UserDialogs (not served here). Alerts, confirmations and prompts are AlertDialogs shown over the top
// activity of the Android device stand-in, not cancellable by the back key; whoever drives the device answers them with
// Device.Answer: the Positive button is OK (a prompt's text is typed into its field), the Negative button, or a cancel,
// is cancel. The async calls complete with that answer. A progress dialog is a plain dialog the app itself hides; toasts
// are the device's toasts.
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidToast = Android.Widget.Toast;

namespace Acr.UserDialogs
{
    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; }

        public static void Init(Func<Activity> topActivityFactory) => Instance = new UserDialogsImpl(topActivityFactory);
    }

    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
        IDisposable Alert(AlertConfig config);
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null);
        IDisposable Confirm(ConfirmConfig config);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);
        Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null);
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
        IDisposable Toast(ToastConfig config);
        IProgressDialog Progress(ProgressDialogConfig config);
    }

    public class UserDialogsImpl : IUserDialogs
    {
        public UserDialogsImpl(Func<Activity> topActivityFactory)
        {
            TopActivityFunc = topActivityFactory;
        }

        protected Func<Activity> TopActivityFunc { get; }

        public virtual IDisposable Alert(string message, string title = null, string okText = null)
            => Alert(new AlertConfig { Message = message, Title = title, OkText = okText ?? AlertConfig.DefaultOkText });

        public virtual IDisposable Alert(AlertConfig config)
            => ShowAlertDialog(TopActivityFunc(), config.Title, config.Message, null, config.OkText, null, ok => config.OnAction?.Invoke());

        public virtual Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
            => AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText ?? AlertConfig.DefaultOkText }, cancelToken);

        public virtual Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null)
        {
            var answer = NewAnswer<bool>();
            config.OnAction = () => answer.TrySetResult(true);
            return Answered(Alert(config), answer, cancelToken);
        }

        public virtual IDisposable Confirm(ConfirmConfig config)
            => ShowAlertDialog(TopActivityFunc(), config.Title, config.Message, null, config.OkText, config.CancelText, ok => config.OnAction?.Invoke(ok));

        public virtual Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
            => ConfirmAsync(new ConfirmConfig
            {
                Message = message,
                Title = title,
                OkText = okText ?? ConfirmConfig.DefaultOkText,
                CancelText = cancelText ?? ConfirmConfig.DefaultCancelText
            }, cancelToken);

        public virtual Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null)
        {
            var answer = NewAnswer<bool>();
            config.OnAction = ok => answer.TrySetResult(ok);
            return Answered(Confirm(config), answer, cancelToken);
        }

        public virtual Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null)
        {
            var answer = NewAnswer<PromptResult>();
            Activity activity = TopActivityFunc();
            var input = new EditText(activity);
            // A prompt here always shows the default OK and cancel texts, because this
            // PromptConfig has no fields for them; the library takes them from the config.
            IDisposable dialog = ShowAlertDialog(activity, config.Title, null, input, AlertConfig.DefaultOkText, ConfirmConfig.DefaultCancelText,
                ok => answer.TrySetResult(new PromptResult(ok, input.Text)));
            return Answered(dialog, answer, cancelToken);
        }

        /// <summary>
        /// dismissTimer is ignored here, while the library uses it as the toast's duration.
        /// </summary>
        public virtual IDisposable Toast(string title, TimeSpan? dismissTimer = null) => Toast(new ToastConfig(title));

        public virtual IDisposable Toast(ToastConfig config)
        {
            Activity activity = TopActivityFunc();
            activity.SafeRunOnUi(() => AndroidToast.MakeText(activity, config.Message, ToastLength.Short).Show());
            // Disposing this handle does nothing in this stub, while the handle the library
            // returns dismisses the toast.
            return new DisposableAction(() => { });
        }

        public virtual IProgressDialog Progress(ProgressDialogConfig config) => new ProgressDialog(TopActivityFunc(), config);

        /// <summary>Builds and shows the dialog on the UI thread; disposing the result dismisses it.</summary>
        protected virtual IDisposable Show(Activity activity, Func<Dialog> dialogBuilder)
        {
            Dialog dialog = null;
            activity.SafeRunOnUi(() =>
            {
                dialog = dialogBuilder();
                dialog.Show();
            });
            return new DisposableAction(() => activity.SafeRunOnUi(() => dialog?.Dismiss()));
        }

        // The answer is true for the positive button, false for the negative one or a cancel.
        IDisposable ShowAlertDialog(Activity activity, string title, string message, View view, string okText, string cancelText, Action<bool> answer)
            => Show(activity, () =>
            {
                var builder = new AlertDialog.Builder(activity).SetTitle(title).SetMessage(message).SetCancelable(false)
                    .SetPositiveButton(okText, (s, e) => answer(true));
                if (cancelText != null)
                    builder.SetNegativeButton(cancelText, (s, e) => answer(false));
                if (view != null)
                    builder.SetView(view);
                AlertDialog dialog = builder.Create();
                dialog.CancelEvent += (s, e) => answer(false);
                return dialog;
            });

        // The answer resumes its awaiter on that awaiter's own context, never inline on the UI thread.
        static TaskCompletionSource<T> NewAnswer<T>() => new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);

        static Task<T> Answered<T>(IDisposable dialog, TaskCompletionSource<T> answer, CancellationToken? cancelToken)
        {
            cancelToken?.Register(() =>
            {
                dialog.Dispose();
                answer.TrySetCanceled();
            });
            return answer.Task;
        }

        /// <summary>
        /// Shows only a titled dialog, with no spinner or percentage like the library's progress
        /// dialog.
        /// </summary>
        sealed class ProgressDialog : IProgressDialog
        {
            readonly Activity _activity;
            readonly ProgressDialogConfig _config;
            Dialog _dialog;

            internal ProgressDialog(Activity activity, ProgressDialogConfig config)
            {
                _activity = activity;
                _config = config;
            }

            public void Show() => _activity.SafeRunOnUi(() =>
            {
                if (_dialog == null)
                {
                    _dialog = new Dialog(_activity);
                    _dialog.SetTitle(_config.Title);
                    _dialog.SetCancelable(false);
                }
                _dialog.Show();
            });

            public void Hide() => _activity.SafeRunOnUi(() => _dialog?.Dismiss());

            public void Dispose() => Hide();
        }
    }

    public static class ActivityExtensions
    {
        /// <summary>Runs the action on the UI thread: at once when called there, else queued.</summary>
        public static void SafeRunOnUi(this Activity activity, Action action) => activity.RunOnUiThread(action);
    }

    public class DisposableAction : IDisposable
    {
        readonly Action _action;

        public DisposableAction(Action action)
        {
            _action = action;
        }

        public void Dispose() => _action();
    }
}

// Stands in for the Android SDK's Android.App.Dialog and AlertDialog (a plain device, nothing drawn): a shown dialog is listed by the device until dismissed; the host answers it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private IDialogInterfaceOnShowListener _onShow;

        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Window Window { get; } = new Window();

        public string Title { get; private set; }

        public bool IsShowing { get; private set; }

        internal bool Cancelable { get; private set; } = true;

        public event EventHandler CancelEvent;

        public event EventHandler DismissEvent;

        public void SetTitle(string title) => Title = title;

        public void SetCancelable(bool flag) => Cancelable = flag;

        public void SetContentView(View view) => Window.DecorView = view;

        public T FindViewById<T>(int id) where T : View => (T)Window.DecorView?.FindViewById(id);

        public void SetOnShowListener(IDialogInterfaceOnShowListener listener) => _onShow = listener;

        public void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            Device.Shown(this);
            _onShow?.OnShow(this);
        }

        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Device.Dismissed(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        private readonly Dictionary<int, Button> _buttons = new Dictionary<int, Button>();

        protected AlertDialog(Context context) : base(context) { }

        public string Message { get; private set; }

        internal bool HasButtons => _buttons.Count > 0;

        public void SetMessage(string message) => Message = message;

        // A click on the button (Device.Answer, or PerformClick on GetButton) calls the handler and dismisses the dialog.
        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context) { Text = text };
            button.Click += (s, e) =>
            {
                handler?.Invoke(this, new DialogClickEventArgs(whichButton));
                Dismiss();
            };
            _buttons[whichButton] = button;
        }

        /// <summary>
        /// Returns the button as soon as it is set, even before Show; on Android, GetButton gives
        /// null until the dialog has been created or shown.
        /// </summary>
        public Button GetButton(int whichButton) => _buttons.TryGetValue(whichButton, out var button) ? button : null;

        public class Builder
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title) => Do(() => _dialog.SetTitle(title));

            public Builder SetMessage(string message) => Do(() => _dialog.SetMessage(message));

            public Builder SetView(View view) => Do(() => _dialog.SetContentView(view));

            public Builder SetCancelable(bool cancelable) => Do(() => _dialog.SetCancelable(cancelable));

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) =>
                Do(() => _dialog.SetButton((int)DialogButtonType.Positive, text, handler));

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) =>
                Do(() => _dialog.SetButton((int)DialogButtonType.Negative, text, handler));

            /// <summary>
            /// Create gives back the same dialog every time, and Show shows that same one;
            /// Android's Builder makes a new AlertDialog on each Create.
            /// </summary>
            public AlertDialog Create() => _dialog;

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }

            private Builder Do(Action action)
            {
                action();
                return this;
            }
        }
    }
}

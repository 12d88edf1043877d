// Stand-in for Acr.UserDialogs (not served here): what the app says about each dialog, and the answer of a prompt.
using System;

namespace Acr.UserDialogs
{
    public interface IStandardDialogConfig
    {
        string Title { get; set; }
        string Message { get; set; }
    }

    public class AlertConfig : IStandardDialogConfig
    {
        public static string DefaultOkText = "Ok";

        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = DefaultOkText;

        /// <summary>Called when the alert is answered.</summary>
        public Action OnAction { get; set; }
    }

    public class ConfirmConfig : IStandardDialogConfig
    {
        public static string DefaultOkText = "Ok";
        public static string DefaultCancelText = "Cancel";
        public static string DefaultYes = "Yes";
        public static string DefaultNo = "No";

        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = DefaultOkText;
        public string CancelText { get; set; } = DefaultCancelText;

        /// <summary>Called with true for OK, false for cancel.</summary>
        public Action<bool> OnAction { get; set; }

        public ConfirmConfig UseYesNo()
        {
            OkText = DefaultYes;
            CancelText = DefaultNo;
            return this;
        }

        public ConfirmConfig SetMessage(string message)
        {
            Message = message;
            return this;
        }
    }

    /// <summary>
    /// Only three input types exist here; the library's enum also has others such as Email,
    /// Password and Phone.
    /// </summary>
    public enum InputType
    {
        Default,
        Number,
        NumericPassword
    }

    public class PromptConfig
    {
        public string Title { get; set; }
        public InputType InputType { get; set; }

        /// <summary>Called with the text typed and whether OK was pressed.</summary>
        public Action<PromptResult> OnAction { get; set; }
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Value = text;
        }

        public bool Ok { get; }
        public string Value { get; }
    }

    public class ToastConfig
    {
        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    public class ProgressDialogConfig
    {
        public string Title { get; set; }
    }

    public interface IProgressDialog : IDisposable
    {
        void Show();
        void Hide();
    }
}

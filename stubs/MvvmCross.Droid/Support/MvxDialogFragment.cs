// Stand-in for MvvmCross's view-model dialog fragments (not served here): the presenter creates one over the top activity
// with its view model, runs OnCreate, OnCreateView (the view becomes the dialog's content), OnViewCreated, OnStart (which
// shows the dialog on the device) and OnResume; when the dialog goes (Dismiss, cancel, its activity destroyed) OnPause runs
// and the view model is destroyed.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;

namespace MvvmCross.Droid.Support.V4
{
    public abstract class MvxDialogFragment : Java.Lang.Object, IMvxBindingContextOwner
    {
        IMvxViewModel _viewModel;
        bool _dismissed;

        protected MvxDialogFragment() { }

        protected MvxDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Activity Activity { get; private set; }

        public Dialog Dialog { get; private set; }

        public IMvxBindingContext BindingContext { get; set; }

        public IMvxViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                if (BindingContext != null)
                    BindingContext.DataContext = value;
            }
        }

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }

        public virtual void OnStart() => Dialog.Show();

        public virtual void OnResume() { }

        public virtual void OnPause() { }

        // The fragment is removed: its dialog goes, and one not shown yet (dismissed while the fragment starts) goes once shown.
        public void Dismiss()
        {
            _dismissed = true;
            Dialog?.Dismiss();
        }

        internal void Show(Activity activity, IMvxViewModel viewModel)
        {
            Activity = activity;
            ViewModel = viewModel;
            Dialog = new FragmentDialog(activity, this);
            Dialog.DismissEvent += (s, e) =>
            {
                viewModel.ViewDisappearing();
                OnPause();
                viewModel.ViewDisappeared();
                viewModel.ViewDestroy(true);
            };
            OnCreate(null);
            View view = OnCreateView(activity.LayoutInflater, null, null);
            if (view != null)
                Dialog.SetContentView(view);
            OnViewCreated(view, null);
            viewModel.ViewCreated();
            viewModel.ViewAppearing();
            OnStart();
            OnResume();
            viewModel.ViewAppeared();
            if (_dismissed)
                Dialog.Dismiss();
        }
    }

    public class MvxDialogFragment<TViewModel> : MvxDialogFragment where TViewModel : class, IMvxViewModel
    {
        public MvxDialogFragment() { }

        public MvxDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }

    // The dialog of a fragment, so that the presenter finds the fragment of a view model among the device's dialogs.
    internal sealed class FragmentDialog : Dialog
    {
        internal FragmentDialog(Context context, MvxDialogFragment fragment) : base(context)
        {
            Fragment = fragment;
        }

        internal MvxDialogFragment Fragment { get; }
    }

    public static class MvxFragmentExtensions
    {
        /// <summary>Gives the fragment a binding context over its activity, holding its view model, unless it has one.</summary>
        public static void EnsureBindingContextIsSet(this MvxDialogFragment fragment)
        {
            if (fragment.BindingContext == null)
                fragment.BindingContext = new MvxAndroidBindingContext(fragment.Activity, fragment.ViewModel);
        }
    }
}

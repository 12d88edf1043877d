// Stand-in for MvvmCross's view-model activities (not served here): the presenter starts one with its view model handed
// over through the intent; the view model is set in OnCreate (then OnViewModelSet runs) and follows the activity's lifecycle.
using System.Collections.Generic;
using Android.App;
using Android.OS;
using MvvmCross.ViewModels;

namespace MvvmCross.Droid.Support.V4
{
    public abstract class MvxFragmentActivity : Activity
    {
        // The intent extra holding the key of the view model handed over.
        internal const string ViewModelExtra = "MvxViewModel";

        static readonly Dictionary<int, IMvxViewModel> HandedOver = new Dictionary<int, IMvxViewModel>();
        static int _lastKey;
        IMvxViewModel _viewModel;

        public IMvxViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet() { }

        /// <summary>Keeps the view model for the activity to be started; the key goes into its intent.</summary>
        internal static int HandOver(IMvxViewModel viewModel)
        {
            lock (HandedOver)
            {
                HandedOver[++_lastKey] = viewModel;
                return _lastKey;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            IMvxViewModel viewModel;
            lock (HandedOver)
                HandedOver.Remove(Intent?.GetIntExtra(ViewModelExtra, 0) ?? 0, out viewModel);
            if (viewModel != null)
                ViewModel = viewModel;
            ViewModel?.ViewCreated();
        }

        protected override void OnStart()
        {
            base.OnStart();
            ViewModel?.ViewAppearing();
        }

        protected override void OnResume()
        {
            base.OnResume();
            ViewModel?.ViewAppeared();
        }

        protected override void OnPause()
        {
            ViewModel?.ViewDisappearing();
            base.OnPause();
        }

        protected override void OnStop()
        {
            ViewModel?.ViewDisappeared();
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            ViewModel?.ViewDestroy(IsFinishing);
            base.OnDestroy();
        }
    }

    public class MvxFragmentActivity<TViewModel> : MvxFragmentActivity where TViewModel : class, IMvxViewModel
    {
        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }
}

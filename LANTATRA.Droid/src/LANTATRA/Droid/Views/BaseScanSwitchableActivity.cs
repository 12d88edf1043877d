/*
 * Lets the view model drive the Scandit picker: while resumed, the activity listens for property
 * changes, refreshes the picker when ScanType changes and, when IsScanned turns true, runs the
 * subclass hook on the UI thread and then clears the flag.
 */
using System.ComponentModel;
using LANTATRA.Mobile.Core.Interface;

namespace LANTATRA.Droid.Views
{
    public abstract class BaseScanSwitchableActivity<TViewModel> : BaseScanDitActivity<TViewModel>
        where TViewModel : class, MvvmCross.ViewModels.IMvxViewModel, MvvmCross.ViewModels.IMvxNotifyPropertyChanged, IScanModeSwitchable
    {
        protected override void OnResume()
        {
            // Subscribed before base.OnResume so the listener is in place when the base enables
            // the picker; OnPause and OnDestroy remove it, and removing an absent handler has no
            // effect.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            base.OnResume();
        }

        protected override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnDestroy();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.ScanType))
            {
                RefreshScandit();
            }
            else if (e.PropertyName == nameof(ViewModel.IsScanned))
            {
                if (ViewModel.IsScanned)
                {
                    this.RunOnUiThread(() =>
                    {
                        OnScanHandlerSucceeded();

                        // Resetting raises PropertyChanged again, but with false it is ignored, so
                        // the hook runs once per true.
                        ViewModel.IsScanned = false;
                    });
                }
            }
        }

        protected abstract void OnScanHandlerSucceeded();
    }
}

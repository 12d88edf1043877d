/*
 * Passes DataWedge scan broadcasts to an activity's view model while the activity is visible. The
 * receiver is registered in OnStart and unregistered in OnStop. Each scanned string goes to
 * HandleScannedBarCode, tagged with its scan source.
 */
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using LANTATRA.Droid.Barcode.DataWedge;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using LANTATRA.Droid.Barcode;

namespace LANTATRA.Droid.Views
{
    public abstract class BaseScanActivity<TViewModel> : BaseActivity<TViewModel>
        where TViewModel : class, IMvxViewModel, IMvxNotifyPropertyChanged, IBarcodeReadListenerViewModel
    {
        DataWedgeBarcodeManager _barre_code_manager;

        protected override void OnStart()
        {
            base.OnStart();


            // The manager and its handler are created only once per activity instance, so repeated
            // start and stop cycles do not add extra handlers.
            if (_barre_code_manager == null)
            {
                _barre_code_manager = new DataWedgeBarcodeManager(this);
                _barre_code_manager.EventHandlerScan += async (object o, string e) =>
                {
                    await OnEventHandlerScan(o, e);
                   
                };
            }

            _barre_code_manager.RegisterReceiver();
        }

        protected override void OnStop()
        {
            base.OnStop();

            // The flag check keeps OnStop from unregistering a receiver that is not registered.
            if (_barre_code_manager.IsRegisterReceiver)
                _barre_code_manager.UnregisterReceiver();
        }

        protected async Task OnEventHandlerScan(object sender,string codeBarre)
        {
            // Scans are tagged as coming from DataWedge, so the view model can tell them apart
            // from other scan sources.
            await ViewModel?.HandleScannedBarCode(codeBarre, ScannedBarCodeSource.ZebraDataWedge);
        }
    }

}

/*
 * Provides the base for screens that receive a navigation parameter and return a result. Prepare
 * stores the parameter, and translated button labels are exposed for direct binding. The parameter
 * survives the app's state being saved and restored: it is written as JSON into the saved-state
 * bundle and read back on reload.
 */
using System;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Mobile.Core.Common;

using MvvmCross.ViewModels;
using MvvmCross.Binding.Bindings;
using Newtonsoft.Json;
using LANTATRA.Logger;
using MvvmCross.Navigation;

namespace LANTATRA.Mobile.Core.ViewModels.Common
{
    public abstract class BaseViewModel<TParam,TResult> : MvxViewModel<TParam,TResult>
    {
        protected TParam Parameter { get; private set; }
        public override void Prepare(TParam parameter)
        {
            Parameter = parameter;
        }

        #region Directly bindable to common controls
        public string BTN_OK { get { return TraductionHelper.TranslateOrDefault("BTN_OK","OK"); } }
        public string BTN_CANCEL { get { return TraductionHelper.TranslateOrDefault("BTN_CANCEL","CANCEL"); } }
        public string BTN_YES { get { return TraductionHelper.TranslateOrDefault("YES","YES"); } }
        public string BTN_NO { get { return TraductionHelper.TranslateOrDefault("NO","NO"); } }
        public virtual bool IsScanditMode { get { return CanUseScandit; } }
        #endregion

        public virtual bool CanUseScandit
        {
            // Camera scanning is offered only on devices without a built-in barcode reader.
            get { return !MvvmCross.Mvx.IoCProvider.Resolve<Interface.IDeviceCapabilities>().HasBarcodeReader();  }
        }

        protected BaseViewModel()
        {

        }
        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);
            // The key is built from the runtime type name, for example
            // "LoadingOperationbyQttViewModel.TParam". This keeps different screens' parameters
            // apart, and ReloadFromBundle must build the same key.
            String key = this.GetType().Name + ".TParam";
            // TypeNameHandling.All records type names, so a parameter whose runtime type derives
            // from TParam comes back as that derived type.
            bundle.Data[key] = JsonConvert.SerializeObject(this.Parameter,new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
        }

        protected override void ReloadFromBundle(IMvxBundle state)
        {
            LogHelper.Info("ReloadFromBundle");

            base.ReloadFromBundle(state);
            // If the key is missing or the JSON cannot be read, the exception is logged and
            // Parameter keeps its previous value instead of failing the reload.
            try
            {
                String key = this.GetType().Name + ".TParam";
                String p = state.Data[key];
                Parameter = JsonConvert.DeserializeObject<TParam>(p, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

    }
}

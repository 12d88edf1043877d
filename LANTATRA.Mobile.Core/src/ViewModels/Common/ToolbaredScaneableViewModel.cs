/*
 * Provides a toolbar screen base that accepts barcodes from a hardware reader or the camera.
 * ScanType chooses the input; NotSet means the hardware reader if the device has one and the
 * camera otherwise, and the visibility properties follow that choice. HandleScannedBarCode pauses
 * input for sources other than DataWedge and classifies the code with BarcodeAnalyzer. An accepted
 * code is passed to the overridable OnAnalysedBarCode and followed by an OK or KO sound; a
 * rejected code marks that another barcode is needed. Input then resumes and IsScanned is
 * returned.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Interface;
using MvvmCross.UI;
using System.Linq.Expressions;
using MvvmCross.Navigation;
using MvvmCross.Commands;
using Acr.UserDialogs;
using LANTATRA.Legacy;
using LANTATRA.Entity;

namespace LANTATRA.Mobile.Core.ViewModels.Common
{
    public abstract class ToolbaredScaneableViewModel<TScanMode,TCameraMode, TSelf,TParam,TResult> : ToolBaredMvxViewModel<TParam,TResult>, IScanModeSwitchable<TScanMode,TCameraMode,TSelf>, IScanModeSwitchable, IScanDitListenerViewModel, IBarcodeReadListenerViewModel where TScanMode : BaseScanModeViewModel<TSelf> where TCameraMode : BaseCameraModeViewModel<TSelf> where TSelf:class,IScanModeSwitchable
    {
        public abstract TScanMode ScanModeVM { get; }
        public abstract TCameraMode CameraModeVM { get; }
        /// <summary>
        /// OnAnalysedBarCode sets this, and so does rejecting a code; HandleScannedBarCode returns
        /// it.
        /// </summary>
        bool _isScanned;
        /// <summary>
        /// True after an invalid code or one piece of a multi-part set, which shows the "scan
        /// another barcode" label.
        /// </summary>
        bool _needMoreCab;
        protected LANTATRA.Mobile.Core.Enums.ScanMode _scanType;
        protected ToolbaredScaneableViewModel(IDrawableHelper drawableHelper)
            :base(drawableHelper)
        {

        }

        public virtual Task ScanTypeSwitched()
        {
            return Task.CompletedTask;
        }
        public bool IsScanned
        {
            get { return _isScanned; }
            set {
                _isScanned = value;
                RaisePropertyChanged(() => IsScanned);
                }
        }

        public bool NeedMoreCab
        {
            get { return _needMoreCab; }
            set
            {
                _needMoreCab = value;
                RaisePropertyChanged(() => NeedMoreCab);
                RaisePropertyChanged(() => NeedMoreCabVisibility);
            }
        }


        /// <summary>
        /// With NotSet on a device that has a reader, UseScan is true and UseCamera is false;
        /// without a reader the two are reversed. Camera and Scan each force their own side.
        /// </summary>
        public bool UseCamera { get { return (ScanType == Enums.ScanMode.Camera) || ((ScanType == LANTATRA.Mobile.Core.Enums.ScanMode.NotSet) && !MvvmCross.Mvx.IoCProvider.Resolve<Interface.IDeviceCapabilities>().HasBarcodeReader()); } }
        public bool UseScan { get { return ((ScanType == Enums.ScanMode.Scan) || ((ScanType == LANTATRA.Mobile.Core.Enums.ScanMode.NotSet) && MvvmCross.Mvx.IoCProvider.Resolve<Interface.IDeviceCapabilities>().HasBarcodeReader())); } }
        public virtual bool CanUseCamera { get { return CanUseScandit; } }

        /// <summary>
        /// Here the camera mode depends on the chosen scan type rather than only on the device's
        /// capabilities.
        /// </summary>
        public override bool IsScanditMode { get { return ScanType==Enums.ScanMode.Camera; } }

        public Enums.ScanMode ScanType   { 
            get { return _scanType; }
            set {
                SetProperty(ref _scanType, value);
                RaisePropertyChanged(() => ScannerVisibility);
                RaisePropertyChanged(() =>  CameraVisibility);
                // Compteur is raised by name, so any bound property with that name is read again
                // when the scan type changes.
                RaisePropertyChanged("Compteur");
            }
        }
        public MvxVisibility ScannerVisibility { get { return UseScan ? MvxVisibility.Visible : MvxVisibility.Collapsed; } }
        public MvxVisibility CameraVisibility { get { return UseCamera ? MvxVisibility.Visible : MvxVisibility.Collapsed; } }

        public string NeedMoreCabLbl { get { return TraductionHelper.TranslateOrDefault("MSG_REQ_ANOTHERCAB", "Please scan another barcode"); } }
        public MvxVisibility NeedMoreCabVisibility { get { return NeedMoreCab ? MvxVisibility.Visible : MvxVisibility.Collapsed; } }

        /// <summary>
        /// While set, scans from sources other than DataWedge are dropped, so a second scan cannot
        /// start while one is being handled.
        /// </summary>
        bool _paused;
        public void PauseBarcodeReader()
        {
            _paused = true;
        }

        public void ResumeBarcodeReader()
        {
            _paused = false;
        }
        public async Task<bool> HandleScannedBarCode(String barcode, ScannedBarCodeSource source)
        {
            // DataWedge scans skip the pause check and never set or clear _paused.
            if (source != ScannedBarCodeSource.ZebraDataWedge)
            {
                if (_paused)
                {
                    // A scan that arrives while paused is dropped but reported as handled (true).
                    return true;
                }
                PauseBarcodeReader();
            }
                
            // DecodeIt takes no argument and returns the decoded value of the code analysed here,
            // so the two calls must stay in this order.
            var ret = BarcodeAnalyzer.AnalyzeIt(barcode,false);
            bool valid = false;
            switch (ret)
            {
                case EntityCABConfiguration.CAB_TYPE.VOYAGE:
                case EntityCABConfiguration.CAB_TYPE.CONTAINER:
                case EntityCABConfiguration.CAB_TYPE.COLIS:
                case EntityCABConfiguration.CAB_TYPE.LPGV:
                case EntityCABConfiguration.CAB_TYPE.PURCHASE_ORDER:
                    NeedMoreCab = false;
                    barcode = BarcodeAnalyzer.DecodeIt();
                    valid = true;
                    break;
                // One piece of a set is not processed yet, and NeedMoreCab shows the prompt for
                // the next piece.
                case EntityCABConfiguration.CAB_TYPE.NEED_MORE:
                    NeedMoreCab = true;
                    valid = false;
                    break;
                case EntityCABConfiguration.CAB_TYPE.NEED_MORE_ERROR:
                    NeedMoreCab = true;
                    valid = false;
                    break;
                // Code types not listed above are accepted as they are, unless the
                // AskForUnknownCAB parameter is on. In that case a KO sound plays and the user
                // must confirm forcing the code, and declining makes it invalid.
                default:
                    NeedMoreCab = false;
                    if (LANTATRA.Repository.Assistants.AssistantParameters.GetBoolean("AskForUnknownCAB", false))
                    {
                        ConfirmationHelper.Instance.PlayKO();
                        valid = await UserDialogs.Instance.ConfirmAsync(TraductionHelper.TranslateOrDefault("UNKNOWNCABCONFIG_FORCE").StringFormatNoFail(barcode));
                    }
                    else
                    {
                        valid = true;
                    }
                    break;
            }
            if (valid)
            {
                // ScanResult values other than OK and KO play no sound.
                var onres = await OnAnalysedBarCode(barcode, ret);
                if (onres == ScanResult.OK)
                {
                    ConfirmationHelper.Instance.PlayOK();
                }
                else if( onres == ScanResult.KO)
                {
                    ConfirmationHelper.Instance.PlayKO();
                }

            }
            else
            {
                // A rejected or declined code still sets IsScanned, so the method returns true.
                IsScanned = true;
            }
            if (source != ScannedBarCodeSource.ZebraDataWedge)
            {
                // Input resumes only after OnAnalysedBarCode and any confirmation dialog have
                // finished.
                ResumeBarcodeReader();
            }
            
            return IsScanned;
        }

        /// <summary>
        /// By default every accepted code counts as handled with an OK result, and subclasses
        /// override this to act on the code and its cabType.
        /// </summary>
        public virtual Task<ScanResult> OnAnalysedBarCode(string barcode, EntityCABConfiguration.CAB_TYPE cabType)
        {
            IsScanned = true;
            return Task.FromResult<ScanResult>(ScanResult.OK);
        }
    }
    /// <summary>
    /// A shorthand base for scanning screens whose result type is object.
    /// </summary>
    public abstract class ToolbaredScaneableViewModel<TScanMode, TCameraMode, TSelf, TParam> : ToolbaredScaneableViewModel<TScanMode,TCameraMode,TSelf,TParam,Object> where TScanMode : BaseScanModeViewModel<TSelf> where TCameraMode : BaseCameraModeViewModel<TSelf> where TSelf : class,IScanModeSwitchable
    {
        protected ToolbaredScaneableViewModel(IDrawableHelper drawableHelper)
            : base(drawableHelper)
        {

        }
    }
    /// <summary>
    /// A shorthand base for scanning screens with object as both parameter and result.
    /// </summary>
    public abstract class ToolbaredScaneableViewModel<TScanMode, TCameraMode, TSelf> : ToolbaredScaneableViewModel<TScanMode, TCameraMode, TSelf,Object,Object> where TScanMode : BaseScanModeViewModel<TSelf> where TCameraMode : BaseCameraModeViewModel<TSelf> where TSelf : class, IScanModeSwitchable
    {
        protected ToolbaredScaneableViewModel(IDrawableHelper drawableHelper)
            : base(drawableHelper)
        {

        }
    }

}

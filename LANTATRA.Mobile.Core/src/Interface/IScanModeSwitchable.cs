/*
 * Contract for view models that switch between hardware scanner and camera input. The non-generic
 * part carries the current ScanMode, the flags and visibilities derived from it, the barcode
 * analysis call and reader pause and resume. The generic part adds a typed sub view model for each
 * mode, each built on a base class parameterised by TViewModel, which must itself implement this
 * interface.
 */
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.ViewModels;
using MvvmCross.UI;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.Interface
{
    /// <summary>
    /// Pour les ViewModel avec ScanMode
    /// </summary>
    public interface IScanModeSwitchable : IScanDitListenerViewModel
    {
        ScanMode ScanType { get; set; }

        bool UseCamera { get; }
        bool UseScan { get; }
        bool CanUseCamera { get; }
        bool IsScanned { get; set; }

        MvxVisibility ScannerVisibility { get; }
        MvxVisibility CameraVisibility { get; }

        bool NeedMoreCab { get; set; }
        MvxVisibility NeedMoreCabVisibility { get; }
        string NeedMoreCabLbl { get; }

        /// <summary>
        /// Takes the code and its CAB type and reports the outcome as Silent, OK or KO.
        /// </summary>
        Task<ScanResult> OnAnalysedBarCode(string barcode,LANTATRA.Entity.EntityCABConfiguration.CAB_TYPE cabType);

        Task ScanTypeSwitched();

        void PauseBarcodeReader();
        void ResumeBarcodeReader();
    }

    public interface IScanModeSwitchable<TBaseScanModeViewModel, TBaseCameraModeViewModel, TViewModel> : IScanModeSwitchable
        where TBaseScanModeViewModel : BaseScanModeViewModel<TViewModel> 
        where TBaseCameraModeViewModel : BaseCameraModeViewModel<TViewModel>
        where TViewModel : class, IScanModeSwitchable
    {
        TBaseScanModeViewModel ScanModeVM { get; }
        TBaseCameraModeViewModel CameraModeVM { get; }
    }

    public enum ScanResult
    {
        Silent,
        OK,
        KO
    }
}

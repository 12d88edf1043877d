/*
 * Two base view models that live inside a parent implementing IScanModeSwitchable and toggle it
 * between barcode scan and camera mode. Each exposes a lazily created command that sets the
 * parent's ScanType and then awaits ScanTypeSwitched so the parent reacts to the new mode. The
 * parent is passed to the constructor and never replaced.
 */
using System.Threading.Tasks;

using MvvmCross.ViewModels;
using MvvmCross.Commands;

using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public abstract class BaseCameraModeViewModel<TViewModel> : MvxViewModel
        where TViewModel : class, IScanModeSwitchable
    {
        private readonly TViewModel _parentvm;

        public IMvxAsyncCommand Switch2ScanMode
            => _Switch2ScanMode ?? (_Switch2ScanMode = new MvxAsyncCommand(OnSwitch2ScanMode));

        MvxAsyncCommand _Switch2ScanMode;
        private async Task OnSwitch2ScanMode()
        {
            this.ParentVM.ScanType = ScanMode.Scan;
            await ParentVM.ScanTypeSwitched();
        }

        protected BaseCameraModeViewModel(TViewModel parentvm) => this._parentvm = parentvm;

        public TViewModel ParentVM => this._parentvm;
    }

    public abstract class BaseScanModeViewModel<TViewModel> : MvxViewModel
        where TViewModel : class, IScanModeSwitchable
    {
        private readonly TViewModel _parentvm;

        public IMvxAsyncCommand Switch2PhotoMode
            => _Switch2PhotoMode ?? (_Switch2PhotoMode = new MvxAsyncCommand(OnSwitch2PhotoMode));

        MvxAsyncCommand _Switch2PhotoMode;
        private async Task OnSwitch2PhotoMode()
        {
            this.ParentVM.ScanType = ScanMode.Camera;
            await ParentVM.ScanTypeSwitched();
        }
        /// <summary>
        /// Read from the parent each time; this class raises no change notification for it, so a
        /// binding sees a new value only when it reads again.
        /// </summary>
        public MvvmCross.UI.MvxVisibility CameraButtonVisibility
        {
            get
            {
                return !this.ParentVM.CanUseCamera ?
                    MvvmCross.UI.MvxVisibility.Hidden : MvvmCross.UI.MvxVisibility.Visible;
            }
        }

        protected BaseScanModeViewModel(TViewModel parentvm) => _parentvm = parentvm;

        public TViewModel ParentVM => _parentvm;
    }
}

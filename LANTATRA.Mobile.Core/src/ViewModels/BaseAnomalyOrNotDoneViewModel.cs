/*
 * Shared photo and validation logic for the anomaly and not-done screens. The take-picture command
 * checks camera permission, then captures up to nbMaxPictures images into Pictures as byte arrays,
 * and Delete removes one. Validate writes every held picture into the temporary picture folder
 * under a name built from the subclass's PictureNameTemplate. Subclasses await it before their own
 * work, and back navigation closes with false.
 */
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.WSCalls.Dock.ralrovik;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.File;
using MvvmCross.Plugin.PictureChooser;
using MvvmCross.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LANTATRA.Repository;
using LANTATRA.Repository.Assistants;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public abstract class BaseAnomalyOrNotDoneViewModel<TParam> : ToolBaredMvxViewModel<TParam, bool>, IDeletablePicture, IBackViewModel
    {
        /// <summary>
        /// Cap on held photos: at 3 the take-picture command does nothing.
        /// </summary>
        public int nbMaxPictures = 3;

        protected readonly IMvxNavigationService _navigationService;
        private readonly IMvxPictureChooserTask _pictureChooserTask;
        private readonly IMvxFileStore _fileStore;

        private MvxAsyncCommand _takePictureCommand;
        public MvxAsyncCommand TakePictureCommand => _takePictureCommand ??= new MvxAsyncCommand(OnTakePictureClicked);

        private async Task OnTakePictureClicked()
        {

            var capabilities = Mvx.IoCProvider.Resolve<IDeviceCapabilities>();

            // Without permission it only asks and returns, so the user must tap again once
            // permission is granted.
            if (!capabilities.HasCameraPermission())
            {
                capabilities.AskCameraPermission();
                return;
            }

            if (Pictures.Count < nbMaxPictures)
            {
                Stream stream = null;
                try
                {
                    // Size comes from the PICTURESIZE parameter, 500 when absent, and is passed
                    // with quality 95.
                    var taille = AssistantParameters.GetInt("PICTURESIZE", 500);
                    stream = await _pictureChooserTask.TakePictureAsync(taille, 95);
                }
                catch { }

                // Any failure while taking the picture leaves stream null, so nothing is added.
                if (stream != null)
                {
                    using (MemoryStream memData = new MemoryStream())
                    {
                        // The bytes are copied out so the picture no longer depends on the
                        // returned stream.
                        stream.CopyTo(memData);
                        stream.Dispose();
                        Pictures.Add(new PictureViewModel(this) { Bytes = memData.ToArray() });
                        await RaisePropertyChanged(nameof(Pictures));
                        await RaisePropertyChanged(nameof(HasPhotos));
                    }
                }
            }
        }

        public ObservableCollection<PictureViewModel> Pictures { get; set; } = new ObservableCollection<PictureViewModel>();
        public ObservableCollection<AnomalyItem> ListeDamageCodes { get; set; } = new ObservableCollection<AnomalyItem>();

        MvxAsyncCommand _validateCommand;
        protected abstract string PictureNameTemplate { get; }
        public MvxAsyncCommand ValidateCommand => _validateCommand ??= new MvxAsyncCommand(Validate);

        protected virtual Task Validate()
        {
            foreach (var picture in Pictures)
            {
                // A template "X 1" becomes "X#1[" followed by a 32-digit hex GUID and "].png", so
                // repeated validations never reuse a name.
                var name = PictureNameTemplate.Replace(' ', '#') + "[" + Guid.NewGuid().ToString("N") + "].png";

                var fileHelper = Mvx.IoCProvider.Resolve<IFileHelper>();

                // The name returned here is the one joined to TmpPicturePath for writing.
                name = fileHelper.CreateDirectories(fileHelper.TmpPicturePath, name);

                var filePath = Path.Combine(fileHelper.TmpPicturePath, name);
                _fileStore.WriteFile(filePath, picture.Bytes);
            }

            return Task.CompletedTask;
        }

        public bool HasCamera => Mvx.IoCProvider.Resolve<IDeviceCapabilities>().HasCamera();

        /// <summary>
        /// False on a device without a camera, even when photos are held.
        /// </summary>
        public bool HasPhotos => HasCamera && Pictures.Count > 0;

        protected BaseAnomalyOrNotDoneViewModel(
            IMvxNavigationService navigationService,
            IDrawableHelper drawableHelper,
            IMvxPictureChooserTask pictureChooserTask,
            IMvxFileStore fileStore) : base(drawableHelper)
        {
            _navigationService = navigationService;
            _pictureChooserTask = pictureChooserTask;
            _fileStore = fileStore;
        }

        public void Delete(PictureViewModel item)
        {
            Pictures.Remove(item);
            RaisePropertyChanged(nameof(Pictures));
            RaisePropertyChanged(nameof(HasPhotos));
        }

        /// <summary>
        /// Closes with false, unlike the dock validation, which closes with true.
        /// </summary>
        public virtual async Task<bool> OnBackAsync() => await _navigationService.Close(this, false);
    }
}

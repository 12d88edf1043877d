/*
 * Records a site observation for the current trip point: the user picks one of two tagged options,
 * types a comment and may attach up to two camera photos. Each photo is copied into a byte array
 * and wrapped in a PictureViewModel that is given this view model as its IDeletablePicture owner,
 * which lets Delete remove it. Validation is enabled only once an option is selected. It writes
 * every photo as a png file in the temporary picture folder, reads the device location, passes the
 * tag, comment and coordinates to the trip point, then closes the screen. Items stays empty until
 * Initialize runs.
 */
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Repository;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.OBC;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.File;
using MvvmCross.Plugin.PictureChooser;
using MvvmCross.ViewModels;
using Milerix.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class DeliveryPickupCommentViewModel : ToolBaredMvxViewModel, IDeletablePicture
    {
        /// <summary>
        /// Created on the first read of TakePictureCommand and reused after that.
        /// </summary>
        private MvxAsyncCommand _takePictureCommand = null;
        private readonly IMvxPictureChooserTask _pictureChooserTask;
        private readonly IMvxFileStore _fileStore;

        /// <summary>
        /// Resolves the device capabilities service again on every read.
        /// </summary>
        public bool HasCamera => Mvx.IoCProvider.Resolve<IDeviceCapabilities>().HasCamera();

        public override IToolbarViewModel ToolbarVM
        {
            get
            {
                // The toolbar is built on the first read and cached in _toolbarVM, so later reads
                // return the same instance.
                return _toolbarVM ?? (_toolbarVM = new ToolbarViewModel()
                {
                    Title1 = "COMMENT".TranslateOrDefault("COMMENT"),
                    LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Grey_lantatra),
                    ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Default)
                });
            }
        }


        public string Brand => WSContextOBC.Instance.CurrentTripPoint.TripPointRegroup;


        public string Name => WSContextOBC.Instance.CurrentTripPoint.pointName;
        public string City => WSContextOBC.Instance.CurrentTripPoint.pointCity;
        public string NbPackage => string.Empty;


        /// <summary>
        /// One selectable option; its Tag is the code passed to SaveConstatInfosSite when the user
        /// validates.
        /// </summary>
        public class RadioButton
        {
            public SideDrawables SideDrawables { get; set; }

            public string Tag { get; set; }
        }


        private RadioButton _SelectedItem = null;
        public RadioButton SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                // Raising CanValidate and refreshing ValidateCommand enables the validate action
                // as soon as an option is chosen, and disables it again if the selection is set
                // back to null.
                _SelectedItem = value;
                RaisePropertyChanged(nameof(CanValidate));
                ValidateCommand.RaiseCanExecuteChanged();
            }
        }

        public ObservableCollection<RadioButton> Items { get; set; } = new ObservableCollection<RadioButton>();
        public ObservableCollection<PictureViewModel> Pictures { get; set; } = new ObservableCollection<PictureViewModel>();

        /// <summary>
        /// With one picture this reads "1/2 (max)"; the 2 matches the limit enforced in
        /// OnTakePictureClicked.
        /// </summary>
        public string CptrPhotos => $"{this.Pictures.Count}/2 (max)";
        public MvxAsyncCommand TakePictureCommand => _takePictureCommand ?? (_takePictureCommand = new MvxAsyncCommand(OnTakePictureClicked));



        private async Task OnTakePictureClicked()
        {
            IDeviceCapabilities dc = Mvx.IoCProvider.Resolve<IDeviceCapabilities>();
            // Without camera permission the method only asks for it and returns, so the user has
            // to tap again once permission is granted.
            if (!dc.HasCameraPermission())
            {
                dc.AskCameraPermission();
                return;
            }

            // Once two pictures are held, a tap does nothing.
            if (Pictures.Count < 2)
            {
                Stream pictureStream = null;
                try
                {
                    // Reads the PICTURESIZE parameter, falling back to 500 when it is not set. It
                    // is passed as the maximum size together with a quality of 95.
                    int maxPictureSize = AssistantParameters.GetInt("PICTURESIZE", 500);
                    pictureStream = await _pictureChooserTask.TakePictureAsync(maxPictureSize, 95);
                }
                catch
                {
                    // Inutile de logger ce log
                    // Pour palier au bug MvvmCross 5.6.2 voir https://forums.xamarin.com/discussion/80623/application-crash-at-start-up-android-7-0
                    // 05/03/2021 : On va le palier car le log crash l'application.
                }

                // pictureStream stays null when the capture threw, so no picture is added.
                if (pictureStream != null)
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        // The bytes are copied into memory, so the picture keeps its data after
                        // the chooser stream is disposed.
                        pictureStream.CopyTo(memoryStream);
                        pictureStream.Dispose();
                        Pictures.Add(new PictureViewModel(this)
                        {
                            Bytes = memoryStream.ToArray()
                        });
                        // Refreshes the counter text after the new picture is added.
                        await RaisePropertyChanged(nameof(CptrPhotos));
                    }
                }
            }
        }

        /// <summary>
        /// The drawable helper goes to the base class. The chooser takes the photos and the file
        /// store writes them out on validation.
        /// </summary>
        public DeliveryPickupCommentViewModel(IDrawableHelper drawableHelper, IMvxPictureChooserTask pictureChooserTask, IMvxFileStore fileStore) : base(drawableHelper)
        {
            _pictureChooserTask = pictureChooserTask;
            _fileStore = fileStore;
        }

        public override Task Initialize()
        {
            // Replaces Items with a new collection holding exactly two options, tagged "IND" and
            // "INP". Each option shows a different parcel-summary drawable on its right, and only
            // the first has a right margin of 50.
            Items = new ObservableCollection<RadioButton>(
                new List<RadioButton>()
                {
 
                     new RadioButton()
                     {
                         SideDrawables = new SideDrawables()
                         {
                             RightResId = _drawableHelper.GetDrawable(DrawableCategory.SyntheseColis, SyntheseColisType.ToDeliver),
                             MarginRight = 50
                         },
                         Tag = "IND"
                     },

                    new RadioButton()
                     {
                         SideDrawables = new SideDrawables()
                         {
                             RightResId = _drawableHelper.GetDrawable(DrawableCategory.SyntheseColis, SyntheseColisType.ToRetrieve),
                         },
                         Tag = "INP"
                     }
                   
                }
                );

            return base.Initialize();
        }

        public void Delete(PictureViewModel item)
        {
            // If the item is not in the collection, Remove changes nothing, but both notifications
            // are still raised.
            Pictures.Remove(item);
            RaisePropertyChanged(nameof(Pictures));
            RaisePropertyChanged(nameof(CptrPhotos));
        }


        public string CommentHint => "COMMENT_HINT".TranslateOrDefault("Comment");
        protected bool CanValidate => _SelectedItem != null;
        public string CommentTxt { get; set; }
        private MvxAsyncCommand _validateCommand;
        /// <summary>
        /// Its can-execute check is CanValidate, which the SelectedItem setter refreshes whenever
        /// the selection changes.
        /// </summary>
        public MvxAsyncCommand ValidateCommand => _validateCommand ?? (_validateCommand = new MvxAsyncCommand(Validate, () => CanValidate));

        private async Task Validate()
        {
            //Remplissage du dossier tmp
            foreach (var pic in Pictures)
            {
                // The name is built from the trip file number, the trip file key and the point
                // key, with spaces turned into '#', plus a 32-digit GUID in brackets. For example,
                // trip "A 1", key 7 and point 3 give "OBC_A#1_7_3[<guid>].png".
                string picName = $"OBC_{WSContextOBC.Instance.CurrentTrip.tripFileNo}_{WSContextOBC.Instance.CurrentTrip.tripFileKey.Value}_{WSContextOBC.Instance.CurrentTripPoint.pointKey}".Replace(' ', '#') + '[' + Guid.NewGuid().ToString("N") + "].png";
                IFileHelper fileHelper = Mvx.IoCProvider.Resolve<IFileHelper>();
                // The name returned by CreateDirectories replaces picName before it is combined
                // with the temporary folder path.
                picName = fileHelper.CreateDirectories(fileHelper.TmpPicturePath, picName);

                var finalPath = System.IO.Path.Combine(fileHelper.TmpPicturePath, picName);
                _fileStore.WriteFile(finalPath, pic.Bytes);
            }

            double lat, lng;
            // The coordinates come back through out parameters and are saved with the observation.
            Mvx.IoCProvider.Resolve<ILocationService>().GetCurrentLocation(out lat, out lng);

            // Reads the Tag of the selected option. ValidateCommand can only execute while
            // SelectedItem is set.
            WSContextOBC.Instance.CurrentTripPoint.SaveConstatInfosSite(
                SelectedItem.Tag,
                CommentTxt,
                lat,
                lng
            );


            //Close DeliveryPickupComment sans laisser sur le back
            await Mvx.IoCProvider.Resolve<IMvxNavigationService>()
                      .Close(this);



        }
    }
}

/*
 * Base screens for recording damage on one parcel. BaseAnomalyViewModel puts the passed parcel in
 * ParcelToDefine and toggles a code on each tap, while subclasses fill ListeDamageCodes and supply
 * the photo name. BaseDockAnomalyViewModel fills the codes from the dock context. On validation it
 * lets the base write the photos, sends all ticked codes for the barcode in one web-service call,
 * starts a background sync when photos exist, and closes with true.
 */
using Acr.UserDialogs;
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.Mobile.Core.ViewModels.Common;
using LANTATRA.Mobile.Core.ViewModelParameters;
using LANTATRA.Repository;
using LANTATRA.Repository.Assistants;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Dock.ralrovik;
using Microsoft.AppCenter.Crashes;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.File;
using MvvmCross.Plugin.PictureChooser;
using Milerix.Interface;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public abstract class BaseAnomalyViewModel : BaseAnomalyOrNotDoneViewModel<AnomalyParameter>
    {
        private MvxCommand<AnomalyItem> _itemClickedCommand;

        public ObservableCollection<IGenericParcel> ParcelToDefine { get; } = new ObservableCollection<IGenericParcel>();

        /// <summary>
        /// Bound to taps on a damage code; each tap flips IsChecked, so a second tap unticks it.
        /// </summary>
        public MvxCommand<AnomalyItem> ItemClickedCommand => _itemClickedCommand ??= new MvxCommand<AnomalyItem>(OnItemClicked);

        private void OnItemClicked(AnomalyItem obj)
        {
            obj.IsChecked = !obj.IsChecked;
        }

        protected BaseAnomalyViewModel(
             IMvxNavigationService navigationService,
             IDrawableHelper drawableHelper,
             IMvxPictureChooserTask pictureChooserTask,
             IMvxFileStore fileStore) : base(navigationService, drawableHelper, pictureChooserTask, fileStore)
        { }

        // This method is called right after the VM is created.
        // We can use it to initialize data based on passed parameter.
        public override void Prepare(AnomalyParameter parameter)
        {
            base.Prepare(parameter);
            // Parameter is read only after the base Prepare has run; the collection holds just
            // this one parcel.
            ParcelToDefine.Add(Parameter.Item);
        }
    }


    public abstract class BaseDockAnomalyViewModel : BaseAnomalyViewModel
    {
        protected BaseDockAnomalyViewModel(
            IMvxNavigationService navigationService,
            IDrawableHelper drawableHelper,
            IMvxPictureChooserTask pictureChooserTask, 
            IMvxFileStore fileStore) : base(navigationService, drawableHelper, pictureChooserTask, fileStore) { }

        public override Task Initialize()
        {
            // Appends one item per dock damage code from a snapshot; the list is not cleared
            // first.
            foreach (var anomaly in WSContextDock.Instance.MdDamageCodes.ToList())
            {
                ListeDamageCodes.Add(new AnomalyItem
                {
                    Caption = anomaly.name,
                    Associated = anomaly
                });
            }
            return base.Initialize();
        }

        protected override string PictureNameTemplate => $"DOCK_{WSContextDock.Instance.CurrentTrip.tripFileNo}_{WSContextDock.Instance.CurrentTrip.tripFileKey.GetValueOrDefault()}_{Parameter.Item.GenericKey.GetValueOrDefault()}";


        protected override async Task Validate()
        {
            await base.Validate();
            var selectedAnomalies = ListeDamageCodes.Where(e => e.IsChecked).Select(e => e.Associated as ObjectRefNamed).ToList();
            selectedAnomalies.RemoveAll(e => e == null);

            // With nothing ticked no call is made and the parcel is not flagged, but photos are
            // still written and synced.
            if (selectedAnomalies.Any())
            {
                try
                {
                    // Task.Run keeps the web-service call off the UI thread.
                    await Mvx.IoCProvider.Resolve<IDialogHelper>().ExecuteAsync(async () => await Task.Run(() =>
                    {
                        WSContextDock.Instance.ParcelRegisterDamages(Parameter.Item.barcode, selectedAnomalies);
                    }));

                    // Reached only when the registration returned without throwing.
                    Parameter.Item.SetHasAnomaly();
                }
                catch (WSAbortException)
                {
                    // A WSAbortException gets a KO sound and an alert, after which the screen
                    // still syncs and closes with true. Other exceptions leave this method.
                    ConfirmationHelper.Instance.PlayKO();
                    var msg = TraductionHelper.TranslateOrDefault("MSG_WSABORTEXCEPTION_MSG");

                    await UserDialogs.Instance.AlertAsync(msg);
                }
            }

            if (Pictures.Count > 0)
            {
                // Pictures still holds the in-memory photos, which the base Validate has already
                // written to the temporary folder.
                await Mvx.IoCProvider.Resolve<IMvxHarmonieTask>().HarmonieStartBackgroundSync();
            }
            await _navigationService.Close(this, true);
        }
    }
}

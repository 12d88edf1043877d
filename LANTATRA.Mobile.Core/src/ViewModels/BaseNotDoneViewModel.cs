/*
 * Base for screens reporting work not done on one or more parcels from a NotDoneParameter. It
 * holds one selectable reason and header values derived from the items: a count or the single
 * parcel's number, its weight, and flags raised when any item is ADR or urgent.
 */
namespace LANTATRA.Mobile.Core.ViewModels
{
    using LANTATRA.Mobile.Core.Interface;
    using LANTATRA.Mobile.Core.ViewModelParameters;
    using LANTATRA.Mobile.Core.ViewModels.Common;
    using LANTATRA.WSCalls.Common;
    using LANTATRA.WSCalls.Dock.ralrovik;
    using MvvmCross;
    using MvvmCross.Commands;
    using MvvmCross.Navigation;
    using MvvmCross.Plugin.File;
    using MvvmCross.Plugin.PictureChooser;
    using MvvmCross.ViewModels;
    using System.Linq;

    public abstract class BaseNotDoneViewModel : BaseAnomalyOrNotDoneViewModel<NotDoneParameter>
    {
        AnomalyItem _selectedItem;

        protected BaseNotDoneViewModel(
            IMvxNavigationService navigationService,
            IDrawableHelper drawableHelper,
            IMvxPictureChooserTask pictureChooserTask,
            IMvxFileStore fileStore) : base(navigationService, drawableHelper, pictureChooserTask, fileStore)
        { }

        public AnomalyItem SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        /// <summary>
        /// Two items give "2 " plus the translated PARCEL text (default "items"); one item gives
        /// its NumeroColisClient; none gives an empty string.
        /// </summary>
        public string Label => Parameter.Items.Count() > 1 ? string.Format("{0} {1}", Parameter.Items.Count(), LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("PARCEL", "items")) : Parameter.Items.FirstOrDefault()?.NumeroColisClient ?? string.Empty;

        public virtual string Title => "";

        /// <summary>
        /// Empty for several items; for one item, or none, it shows "-- kg" when no weight is
        /// available.
        /// </summary>
        public string Poids => Parameter.Items.Count() > 1 ? string.Empty
                : Parameter.Items.FirstOrDefault()?.Poids ?? "-- kg";

        public bool isADR => Parameter.Items.Any(e => e.isADR);

        public bool UrgentPackage => Parameter.Items.Any(e => e.UrgentPackage);
    }
}

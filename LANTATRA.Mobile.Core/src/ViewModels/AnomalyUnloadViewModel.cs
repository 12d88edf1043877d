/*
 * Unloading-time damage screen for dock staff. All behaviour is inherited from
 * BaseDockAnomalyViewModel. Only the toolbar differs: it shows the unloading logo and colour and
 * two upper-cased translated titles, which fall back to the given defaults.
 */
namespace LANTATRA.Mobile.Core.ViewModels
{

    using LANTATRA.Mobile.Core.Common;
    using LANTATRA.Mobile.Core.Enums;
    using LANTATRA.Mobile.Core.Interface;
    using LANTATRA.Mobile.Core.ViewModels.Common;
    using LANTATRA.WSCalls.Dock;
    using MvvmCross.Navigation;
    using MvvmCross.Plugin.File;
    using MvvmCross.Plugin.PictureChooser;

    public class AnomalyUnloadViewModel : BaseDockAnomalyViewModel
    {

        public AnomalyUnloadViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper, IMvxPictureChooserTask pictureChooserTask, IMvxFileStore fileStore) : base(navigationService, drawableHelper, pictureChooserTask, fileStore)
        {
        }

        /// <summary>
        /// Built on first access and kept in _toolbarVM afterwards.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ??= new ToolbarViewModel
        {
            ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Unload),
            LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Rose),
            Title1 = TraductionHelper.TranslateOrDefault("ANOMALIE_LBL", "Anomalie").ToUpperInvariant(),
            Title2 = TraductionHelper.TranslateOrDefault("MSG_DECHARGEMENT", "UNLOADING").ToUpperInvariant()
        };

    }

}

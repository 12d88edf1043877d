/*
 * Loading-time damage screen for dock staff. All checklist, photo and validation behaviour comes
 * from BaseDockAnomalyViewModel. Only the toolbar differs: it shows the loading logo and colour
 * and two upper-cased translated titles, which fall back to the given default text.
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

    public class AnomalyLoadViewModel : BaseDockAnomalyViewModel
    {

        public AnomalyLoadViewModel(IMvxNavigationService navigationService, IDrawableHelper drawableHelper, IMvxPictureChooserTask pictureChooserTask, IMvxFileStore fileStore) : base(navigationService, drawableHelper, pictureChooserTask, fileStore)
        {
        }

        /// <summary>
        /// Created on first access and cached in _toolbarVM.
        /// </summary>
        public override IToolbarViewModel ToolbarVM => _toolbarVM ??= new ToolbarViewModel
        {
            ResourceLogo = _drawableHelper.GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Load),
            LogoBackgroundColor = MvxCompatColor.ParseHexString(Colors.Violet),
            Title1 = TraductionHelper.TranslateOrDefault("ANOMALIE_LBL", "Anomalie").ToUpperInvariant(),
            Title2 = TraductionHelper.TranslateOrDefault("MSG_CHARGEMENT", "LOADING").ToUpperInvariant()
        };

    }
}

/*
 * Toolbar view model with a header logo, two optional titles and a spinner menu slot that this
 * class leaves null. The logo and its background are set from IoC at construction: the default
 * header logo on a dark background, switched to white for DOCK, NTRUCK and NDEL, so only OBC keeps
 * the dark one. Each title setter also raises the matching visibility change, because the
 * visibility getters derive from the title text.
 */
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using MvvmCross.ViewModels;
using System.Drawing;

namespace LANTATRA.Mobile.Core.ViewModels.Common
{
    public class EmptyToolbarViewModel : MvxViewModel, IToolbarViewModel
    {
        private string _title1;

        private string _title2;

        /// <summary>
        /// Resolved through the IoC provider at construction, so IDrawableHelper must be registered
        /// before any toolbar is created.
        /// </summary>
        public int ResourceLogo { get; set; } = MvvmCross.Mvx.IoCProvider.Resolve<IDrawableHelper>().GetDrawable(DrawableCategory.HeaderLogo, HeaderLogoType.Default);

        public Color LogoBackgroundColor { get; set; } = MvxCompatColor.ParseHexString("#142B44");

        public EmptyToolbarViewModel()
        {
            IAppLANTATRAType appLANTATRAType = MvvmCross.Mvx.IoCProvider.Resolve<IAppLANTATRAType>();
            if (appLANTATRAType.CATappType == CATappType.DOCK || appLANTATRAType.CATappType == CATappType.NTRUCK || appLANTATRAType.CATappType == CATappType.NDEL)
            {
                this.LogoBackgroundColor = MvxCompatColor.ParseHexString("#ffffff");
            }
        }

        public string Title1
        {
            get
            {
                return this._title1;
            }
            set
            {
                this.SetProperty<string>(ref this._title1, value, "Title1");
                // Title1Visibility has no setter, so this explicit notification is what makes the
                // view re-read it.
                this.RaisePropertyChanged("Title1Visibility");
            }
        }

        public string Title2
        {
            get
            {
                return this._title2;
            }
            set
            {
                this.SetProperty<string>(ref this._title2, value, "Title2");
                this.RaisePropertyChanged("Title2Visibility");
            }
        }

        public MvvmCross.UI.MvxVisibility Title1Visibility
        {
            get
            {
                // Whitespace-only titles count as empty; for example, "  " collapses the title.
                if (!string.IsNullOrWhiteSpace(this.Title1))
                {
                    return MvvmCross.UI.MvxVisibility.Visible;
                }
                return MvvmCross.UI.MvxVisibility.Collapsed;
            }
        }

        public MvvmCross.UI.MvxVisibility Title2Visibility
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(this.Title2))
                {
                    return MvvmCross.UI.MvxVisibility.Visible;
                }
                return MvvmCross.UI.MvxVisibility.Collapsed;
            }
        }

        public MenuToolbarSpinnerHolder SpinnerMenu { get; set; }
    }
}

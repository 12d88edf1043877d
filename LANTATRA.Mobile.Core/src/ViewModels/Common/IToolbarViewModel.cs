/*
 * Bindable toolbar contract: a logo resource and its background, two titles each with a derived
 * read-only visibility, and an optional spinner menu.
 */
using System.Drawing;
using MvvmCross.UI;

namespace LANTATRA.Mobile.Core.ViewModels.Common
{
    public interface IToolbarViewModel
    {
        int ResourceLogo { get; set; }

        Color LogoBackgroundColor { get; set; }

        string Title1 { get; set; }
        MvxVisibility Title1Visibility { get; }
        string Title2 { get; set; }
        MvxVisibility Title2Visibility { get; }

        MenuToolbarSpinnerHolder SpinnerMenu { get; set; }
    }
}

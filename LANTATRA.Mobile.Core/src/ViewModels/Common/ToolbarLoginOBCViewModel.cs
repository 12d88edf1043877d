/*
 * Builds the toolbar for the OBC login screen with a single Maintenance menu item. The item uses
 * the code MAINTENANCE_PROTECTED, so choosing it goes through ToolBaredMvxViewModel's password
 * prompt before maintenance opens.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using System.Collections.ObjectModel;

namespace LANTATRA.Mobile.Core.ViewModels.Common
{
    public class ToolbarLoginOBCViewModel : EmptyToolbarViewModel
    {
        public ToolbarLoginOBCViewModel()
        {
            var dh = MvvmCross.Mvx.IoCProvider.Resolve<Interface.IDrawableHelper>();
            // The holder must be a MenuToolbarSpinnerHolder, because the handler ignores items
            // whose parent is any other type.
            SpinnerMenu = new MenuToolbarSpinnerHolder();
            SpinnerMenu.ItemsSource = new ObservableCollection<ToolbarSpinnerHolder.ToolbarSpinnerItemModel> {
                new ToolbarSpinnerHolder.ToolbarSpinnerItemModel(SpinnerMenu,"Maintenance","MAINTENANCE_PROTECTED", dh.GetDrawable(DrawableCategory.Common,CommonDrawable.Gears))

            };
        }
    }
}

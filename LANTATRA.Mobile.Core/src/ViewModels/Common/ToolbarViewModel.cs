/*
 * Toolbar with a filled spinner menu: three fixed actions, Maintenance, Synchronize and Help, with
 * the codes MAINTENANCE, SYNC and HELP, followed by one selectable entry for each language that
 * TraductionHelper reports. Labels come from translations with English fallbacks, and icons come
 * from IDrawableHelper. A click reaches other code only as a messenger message carrying the item
 * and its code.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using System.Collections.ObjectModel;

namespace LANTATRA.Mobile.Core.ViewModels.Common
{
    public class ToolbarViewModel : EmptyToolbarViewModel
    {
        public ToolbarViewModel()
        {
            IDrawableHelper drawableHelper = MvvmCross.Mvx.IoCProvider.Resolve<IDrawableHelper>();
            SpinnerMenu = new MenuToolbarSpinnerHolder();
            SpinnerMenu.ItemsSource = new ObservableCollection<ToolbarSpinnerHolder.ToolbarSpinnerItemModel>()
            {
                new ToolbarSpinnerHolder.ToolbarSpinnerItemModel(
                    this.SpinnerMenu, 
                    TraductionHelper.TranslateOrDefault("MSG_MAINTENANCETITLE", "Maintenance"), 
                    "MAINTENANCE", 
                    drawableHelper.GetDrawable(
                        DrawableCategory.Common, 
                        CommonDrawable.Gears)),
                new ToolbarSpinnerHolder.ToolbarSpinnerItemModel(
                    this.SpinnerMenu, 
                    TraductionHelper.TranslateOrDefault("MSG_SYNCHRONISE", "Synchronize"), 
                    "SYNC", 
                    drawableHelper.GetDrawable(
                        DrawableCategory.Common, 
                        CommonDrawable.Sync)),
                 new ToolbarSpinnerHolder.ToolbarSpinnerItemModel(
                    this.SpinnerMenu, 
                    TraductionHelper.TranslateOrDefault("MSG_HELP", "HELP"), 
                    "HELP", 
                    drawableHelper.GetDrawable(
                        DrawableCategory.Common, 
                        CommonDrawable.Help)),
            };

            // A language name that fails to parse leaves flag at its default, EN, so it appears as
            // another EN entry.
            foreach (string name in TraductionHelper.GetLanguages())
            {
                LangageType flag;
                System.Enum.TryParse<LangageType>(name, out flag);
                // The label and the code are both the enum name, for example "FR"; an entry starts
                // selected when it matches CurrentLangage, whose first read loads the language
                // file.
                SpinnerMenu.ItemsSource.Add(new ToolbarSpinnerHolder.ToolbarSpinnerItemModel(
                    this.SpinnerMenu,
                    flag.ToString(),
                    flag.ToString(),
                    drawableHelper.GetDrawable(
                        DrawableCategory.Langage,
                        flag))
                {
                    // Il faut les rendre cliquables :)
                    Selectable = true,
                    IsSelected = (TraductionHelper.CurrentLangage == flag)
                });
            }
        }
    }
}

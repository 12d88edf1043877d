/*
 * Connects the toolbar drop-down to the maintenance view model: the getter shows the item whose
 * Code matches SelectedConn, and picking another item asks the parent to switch environments.
 */
using LANTATRA.Mobile.Core.ViewModels.Common;
using System;
using System.Linq;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class AdminSpinnerHolder : ToolbarSpinnerHolder
    {
        private readonly MaintenanceViewModel ParentVM;

        public AdminSpinnerHolder(MaintenanceViewModel vm)
        {
            this.ParentVM = vm;
        }

        public ToolbarSpinnerHolder.ToolbarSpinnerItemModel SelectedItem
        {
            // First throws unless some item's Code equals SelectedConn as text; for example, 3
            // needs "3".
            get => this.ItemsSource.First(p => p.Code == this.SelectedConn.ToString());
            set
            {
                var envID = Convert.ToInt32(value.Code);
                if (envID != this.SelectedConn)
                {
                    // SelectedConn is left unchanged here.
                    this.ParentVM.ChangeEnvCommand.Execute(envID);
                }
            }
        }

        public int SelectedConn { get; set; }
    }
}

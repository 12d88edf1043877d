/*
 * Concrete holder with no members of its own, so the abstract spinner holder can be instantiated.
 */
using LANTATRA.Mobile.Core.ViewModels.Common;

namespace LANTATRA.Mobile.Core.ViewModels.Common
{
    public class MenuToolbarSpinnerHolder : ToolbarSpinnerHolder
    {
    }
}

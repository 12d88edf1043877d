using System.Collections.Generic;
using LANTATRA.WSCalls.Common;

namespace LANTATRA.Mobile.Core.ViewModelParameters
{
    /// <summary>
    /// Colis sur lequel saisir un dommage
    /// </summary>
    public class AnomalyParameter
    {
        public IGenericParcel Item { get; set; }
    }

    /// <summary>
    /// Colis et opérations restés à faire sur le site
    /// </summary>
    public class NotDoneParameter
    {
        public IEnumerable<IGenericParcel> Items { get; set; }
    }
}

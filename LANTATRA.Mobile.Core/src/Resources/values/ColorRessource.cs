using LANTATRA.Mobile.Core.Common;

namespace LANTATRA.Mobile.Core.Resources.values
{
    /// <summary>
    /// Couleurs d'entête des écrans de livraison (client) et d'enlèvement (expéditeur) d'un milk run
    /// </summary>
    public static class ColorRessource
    {
        public const string MilkRunCustomerColor = Colors.Green;
        public const string MilkRunShipperColor = Colors.Red;
    }
}

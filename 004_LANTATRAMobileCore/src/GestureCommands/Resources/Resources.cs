// Classes de ressources que les écrans d'anomalie et de non-livraison nomment par alias (Res, ResCommons,
// ResAnomaly) ; ces écrans n'en lisent aucune chaîne.
namespace LANTATRA.Mobile.Core.GestureCommands.Resources
{
    internal static class DeliveryResources { }

    internal static class PickupResources { }

    internal static class CommonsResources { }

    internal static class AnomalyResources { }
}

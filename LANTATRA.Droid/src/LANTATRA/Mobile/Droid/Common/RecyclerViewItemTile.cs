namespace LANTATRA.Mobile.Droid.Common
{
    /// <summary>
    /// Types de vue des lignes de la liste des colis (-1 : ligne vide de fin de liste).
    /// </summary>
    public static class RecyclerViewItemTile
    {
        public const int Parent = 0;
        public const int Child = 1;
    }

    /// <summary>
    /// Types de vue des lignes de la liste livraison / enlèvement.
    /// </summary>
    public enum ItemType
    {
        Parent,
        Child,
        Fake
    }
}

namespace LANTATRA.Mobile.Core.Enums
{
    /// <summary>
    /// enumeration du type de drawable de la categorie common
    /// </summary>
    public enum CommonDrawable
    {
        Gears,
        Sync,
        LHL,
        MKR,
        LHLSelected,
        MKRSelected,
        CAB,
        List,
        Help,
        Site,
        Client,
        Contact,
    }
}

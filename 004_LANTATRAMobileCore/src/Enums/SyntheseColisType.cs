namespace LANTATRA.Mobile.Core.Enums
{
    public enum SyntheseColisType
    {
        ToDeliver,
        ToRetrieve,
        Cost,
        Tournee,
        AffretementRealise,
        Manifest,
        ToGetCash = Cost, IND = ToDeliver, INP = ToRetrieve,
    }
}

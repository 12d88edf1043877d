/*
 * Kinds of summary listing; ToDeliver is the zero default.
 */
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
    }
}

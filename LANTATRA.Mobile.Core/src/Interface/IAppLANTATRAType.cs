/*
 * Identifies the running app build; TraductionHelper and the toolbar branch on it.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public enum CATappType
    {
        DOCK,
        OBC,
        NTRUCK,
        NDEL
    }
    public interface IAppLANTATRAType
    {
        CATappType CATappType { get; }
    }
}

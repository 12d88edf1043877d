namespace LANTATRA.Mobile.Core.Interface
{
    public enum CATappType
    {
        DOCK,
        OBC,
        NTRUCK,
        NDEL,
        DispatchPlus = DOCK,
        CATwork = OBC
    }
    public interface IAppLANTATRAType
    {
        CATappType CATappType { get; }
    }
}

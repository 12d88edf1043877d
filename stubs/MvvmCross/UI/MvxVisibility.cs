// Stand-in for MvvmCross (not served here): platform-neutral visibility, turned into view states by the platform converters.
namespace MvvmCross.UI
{
    public enum MvxVisibility : byte
    {
        Visible,
        Collapsed,
        Hidden
    }
}

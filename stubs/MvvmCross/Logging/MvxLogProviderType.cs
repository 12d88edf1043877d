// Stand-in for MvvmCross (not served here): the log provider a setup asks for; None logs nothing.
namespace MvvmCross.Logging
{
    public enum MvxLogProviderType
    {
        None
    }
}

// Stand-in for MvvmCross's PhoneCall plugin (not served here): dials a number; the app registers its own implementation.
namespace MvvmCross.Plugin.PhoneCall
{
    public interface IMvxPhoneCallTask
    {
        void MakePhoneCall(string name, string number);
    }
}

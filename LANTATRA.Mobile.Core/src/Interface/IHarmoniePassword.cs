/*
 * Password checker tied to a device number and a key; the provider generates new ones.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface IHarmoniePassword
    {
        int currentDevice { get; set; }
        long currentKey { get; }
        bool Verify(string val);
    }

    public interface IHarmoniePasswordProvider
    {
        IHarmoniePassword GeneratePassword();
    }
}

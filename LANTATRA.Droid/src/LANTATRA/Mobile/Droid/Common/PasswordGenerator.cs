/*
 * Returns a new PasswordEMM with the fixed formula on each call, so no key or random state is
 * shared.
 */
using LANTATRA.Mobile.Core.Interface;

namespace LANTATRA.Mobile.Droid.Common
{
    public class PasswordGenerator : IHarmoniePasswordProvider
    {
        public IHarmoniePassword GeneratePassword()
        {
            return new PasswordEMM("jmahd;16213");
        }
    }
}

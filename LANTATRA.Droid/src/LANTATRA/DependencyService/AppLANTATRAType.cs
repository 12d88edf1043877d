/*
 * Reports the app type of this Android build as CATappType.OBC.
 */
using LANTATRA.Mobile.Core.Interface;

namespace LANTATRA.DependencyService
{
    public class AppLANTATRAType : IAppLANTATRAType
    {
        CATappType IAppLANTATRAType.CATappType => CATappType.OBC;
    }
}

/*
 * Declares two ways to start navigation: from a decimal coordinate pair or from an address string.
 */
namespace Milerix.Interface
{
    public interface IMapNavigation
    {
        void StartNavigation(decimal x, decimal y);
        void StartNavigationFromAddress(string address);
    }
}

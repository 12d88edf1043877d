/*
 * A named profile whose settings are carried as an XML string.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface IZebraLocalProfile
    {
        string Name { get; }
        string XML { get; }
    }
}

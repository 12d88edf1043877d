/*
 * None is the last member, not zero, so default(ETripType) is Load.
 */
namespace LANTATRA.Mobile.Core.Enums
{
    public enum ETripType
    {
        Load,
        Journey,
        Unload,
        CheckIn,
        CheckOut,
        /// <summary>
        /// Par défaut
        /// </summary>
        None
    }
}

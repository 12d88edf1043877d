/*
 * Message kinds that mix severity levels with read and urgency states.
 */
namespace LANTATRA.Mobile.Core.Enums
{
    public enum MessageType
    {
        Warning,
        Error,
        Question,
        Read,
        UnRead,
        Urgent,
    }
}

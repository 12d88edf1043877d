/*
 * Names an object by settable id and name, plus read-only fullname.
 */
namespace LANTATRA.WSCalls.Common
{
    public interface INamable
    {
        string id { get; set; }
        string name { get; set; }
        string fullname { get; }
    }
}

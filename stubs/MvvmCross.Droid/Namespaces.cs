// Stand-in for MvvmCross's Android platform (not served here): namespaces the app imports without using any of their types.
// A namespace exists only with a type in it, so each holds an empty internal one.
namespace MvvmCross.Droid.Support.Fragment
{
    internal static class NamespaceMarker { }
}

namespace MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates
{
    internal static class NamespaceMarker { }
}

// Stand-in for MvvmCross (not served here): namespaces the app imports without using any of their types.
// A namespace exists only with a type in it, so each holds an empty internal one.
namespace MvvmCross.Localization
{
    internal static class NamespaceMarker { }
}

namespace MvvmCross.Binding.Bindings
{
    internal static class NamespaceMarker { }
}

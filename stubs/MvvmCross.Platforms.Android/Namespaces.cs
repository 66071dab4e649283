// Stand-in for MvvmCross (not served here): namespaces the app's (005) using lines name but from which it uses
// nothing; these internal markers only make the namespaces exist.
namespace MvvmCross.DroidX.Material
{
    internal static class NamespaceMarker
    {
    }
}

namespace MvvmCross.Plugin.Json
{
    internal static class NamespaceMarker
    {
    }
}

namespace MvvmCross.Plugin.ResourceLoader
{
    internal static class NamespaceMarker
    {
    }
}

namespace MvvmCross.Plugin.Visibility
{
    internal static class NamespaceMarker
    {
    }
}

namespace MvvmCross.Binding.Bindings.SourceSteps
{
    internal static class NamespaceMarker
    {
    }
}

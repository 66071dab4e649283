// Stand-in for MvvmCross (not served here): MvvmCross.Localization is imported by one Core file that uses nothing
// from it; this internal marker only makes the namespace exist.
namespace MvvmCross.Localization
{
    internal static class NamespaceMarker
    {
    }
}

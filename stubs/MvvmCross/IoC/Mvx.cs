// Stand-in for MvvmCross (not served here): the static entry point to the app's IoC container.
// Written from the calls in this repository (Mvx.IoCProvider).
using MvvmCross.IoC;

namespace MvvmCross
{
    public static class Mvx
    {
        /// <summary>The current container; MvxIoCProvider.Initialize() replaces it (a setup or a test starts fresh).</summary>
        public static IMvxIoCProvider IoCProvider => MvxIoCProvider.Instance;
    }
}

// Plain stand-in for the app icon badge (Plugin.Badge, not served here), written from the calls in 001
// (ViewModels/TabsRootViewModel.cs). There is no launcher icon here: the badge count is kept in CrossBadge.Count
// (0 when cleared) and each change is raised as CrossBadge.Changed, for a device stand-in to show.
using System;
using Plugin.Badge.Abstractions;

namespace Plugin.Badge.Abstractions
{
    public interface IBadge
    {
        void SetBadge(int badgeNumber, string title = null);
        void ClearBadge();
    }
}

namespace Plugin.Badge
{
    public static class CrossBadge
    {
        public static int Count { get; private set; }

        public static event Action<int> Changed;

        public static IBadge Current { get; } = new DeviceBadge();

        private sealed class DeviceBadge : IBadge
        {
            public void SetBadge(int badgeNumber, string title = null) => Set(badgeNumber);
            public void ClearBadge() => Set(0);

            private static void Set(int count)
            {
                Count = count;
                Changed?.Invoke(count);
            }
        }
    }
}

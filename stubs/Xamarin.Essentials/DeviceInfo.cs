// Stand-in for Xamarin.Essentials (the served 1.8.1 throws on net10.0): the values of this machine. Platform is the
// operating system this runs on (e.g. "Linux"), VersionString its version, Model the machine's name, Idiom Desktop;
// the display has no screen behind it, so its density is 1.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Imitates the Xamarin.Essentials device-info, display and main-thread calls using the host
    /// machine. Platform names the host operating system, where the library names a mobile
    /// platform, so on Linux, Windows or macOS comparisons with DevicePlatform.Android or iOS are
    /// false.
    /// </summary>
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string _name;

        private DevicePlatform(string name) => _name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");
        public static DevicePlatform Unknown { get; } = new DevicePlatform("Unknown");

        public static DevicePlatform Create(string name) => new DevicePlatform(name);

        public bool Equals(DevicePlatform other) => string.Equals(_name, other._name, StringComparison.Ordinal);
        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
        public override string ToString() => _name ?? string.Empty;
        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public readonly struct DeviceIdiom : IEquatable<DeviceIdiom>
    {
        private readonly string _name;

        private DeviceIdiom(string name) => _name = name;

        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");
        public static DeviceIdiom Tablet { get; } = new DeviceIdiom("Tablet");
        public static DeviceIdiom Desktop { get; } = new DeviceIdiom("Desktop");

        public bool Equals(DeviceIdiom other) => string.Equals(_name, other._name, StringComparison.Ordinal);
        public override bool Equals(object obj) => obj is DeviceIdiom other && Equals(other);
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
        public override string ToString() => _name ?? string.Empty;
        public static bool operator ==(DeviceIdiom left, DeviceIdiom right) => left.Equals(right);
        public static bool operator !=(DeviceIdiom left, DeviceIdiom right) => !left.Equals(right);
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Create(
            OperatingSystem.IsLinux() ? "Linux" : OperatingSystem.IsWindows() ? "Windows" : OperatingSystem.IsMacOS() ? "macOS" : RuntimeInformation.OSDescription);

        public static string VersionString => Environment.OSVersion.Version.ToString();

        public static string Model => Environment.MachineName;

        public static DeviceIdiom Idiom => DeviceIdiom.Desktop;
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// This is always 0 by 0 at density 1, whereas Xamarin.Essentials reports the real screen's
        /// size and density.
        /// </summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(0, 0, 1);
    }

    public static class MainThread
    {
        /// <summary>Where BeginInvokeOnMainThread posts work; null runs it at once on the calling thread (a device stand-in with a UI loop may set it).</summary>
        public static Action<Action> Dispatcher { get; set; }

        public static void BeginInvokeOnMainThread(Action action)
        {
            var dispatcher = Dispatcher;
            if (dispatcher == null) action();
            else dispatcher(action);
        }
    }
}

// Plain stand-in for the device's permission prompts (Plugin.Permissions, not served here), written from the calls in
// 001 Services/DeviceLocationService.cs. Checks and requests answer from CrossPermissions.StatusSource (permission ->
// status), which a test or the device stand-in may set; by default the device grants them. No rationale is asked for.
using System;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum PermissionStatus
    {
        Denied,
        Disabled,
        Granted,
        Restricted,
        Unknown
    }

    public enum Permission
    {
        Unknown,
        Camera,
        Location,
        Photos,
        Storage
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new();
        Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new();
        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);
    }
}

namespace Plugin.Permissions
{
    public abstract class BasePermission
    {
        protected BasePermission(Permission permission)
        {
            Permission = permission;
        }

        public Permission Permission { get; }
    }

    public class LocationPermission : BasePermission
    {
        public LocationPermission() : base(Permission.Location) { }
    }

    public static class CrossPermissions
    {
        /// <summary>The answer for a permission; the default grants every permission.</summary>
        public static Func<Permission, PermissionStatus> StatusSource { get; set; } = _ => PermissionStatus.Granted;

        public static bool IsSupported => true;

        public static IPermissions Current { get; } = new DevicePermissions();

        private sealed class DevicePermissions : IPermissions
        {
            public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new()
                => Task.FromResult(StatusSource(new T().Permission));

            public Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new()
                => Task.FromResult(StatusSource(new T().Permission));

            public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission) => Task.FromResult(false);
        }
    }
}

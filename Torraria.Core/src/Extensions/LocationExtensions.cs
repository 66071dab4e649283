using Torraria.Domain.Models;

namespace Torraria.Core.Extensions
{
    public static class LocationExtensions
    {
        /// <summary>
        /// A looked-up location is usable when there is one; the address lookup gives null when it
        /// finds nothing or fails.
        /// </summary>
        public static bool IsValidLocation(this Location location)
        {
            return location != null;
        }
    }
}

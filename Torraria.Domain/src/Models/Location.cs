using System;
using Torraria.Domain.Contracts;

namespace Torraria.Domain.Models
{
    /// <summary>
    /// A position fix, stamped with the UTC creation time unless Timestamp is overwritten later.
    /// </summary>
    public class Location
    {
        public Location()
        {
            Timestamp = DateTimeOffset.UtcNow;
        }

        public DateTimeOffset Timestamp { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double? Altitude { get; set; }

        /// <summary>
        /// Horizontal accuracy, measured in meters.
        /// </summary>
        public double? Accuracy { get; set; }

        public double? Speed { get; set; }

        /// <summary>
        /// Heading, in degrees (range may be 0.0 to 360.0).
        /// </summary>
        public double? Course { get; set; }

        /// <summary>
        /// Lets callers reject fixes that come from a simulated location source.
        /// </summary>
        public bool IsFromMockProvider { get; set; }
    }
}

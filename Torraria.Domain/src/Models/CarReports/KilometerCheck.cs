/*
 * Result of an odometer check for one plate: the reading, its unit, a verdict, an explanation and
 * a logical flag.
 */
using System;

namespace Torraria.Domain.Models.CarReports
{
    public class KilometerCheck
    {
        public Guid Id { get; set; }

        public DateTime DateRequested { get; set; }

        public string LicensePlateNumber { get; set; }

        public int Kilometers { get; set; }

        public string MetricUnit { get; set; }

        public string Verdict { get; set; }

        public string Explanation { get; set; }

        public bool IsLogical { get; set; }

        /// <summary>
        /// Computed on each read, not stored. Example: a null Verdict gives false, and any
        /// non-empty verdict text gives true.
        /// </summary>
        public bool HasPerformedCheck { get => (!string.IsNullOrEmpty(Verdict)); }
    }
}

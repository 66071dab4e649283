/*
 * Holds the data of one spotted car as plain settable properties, plus a single read-only display
 * name built from two of them.
 */
using System;
using System.Collections.Generic;

namespace Torraria.Domain.CarReports
{
    public class Car
    {
        public Guid CarId { get; set; }

        public string LicensePlateNumber { get; set; }

        public string Brand { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public int ConstructionYear { get; set; }

        public DateTime SpotDate { get; set; }

        public string ImageUrl { get; set; }

        public IEnumerable<string> ImageUrls { get; set; }

        /// <summary>
        /// Gives Model alone when Make is null or empty, and otherwise joins both, so Model "A"
        /// with Make "B" gives "A - B".
        /// </summary>
        public string ModelAndMake => string.IsNullOrEmpty(Make) ? Model : $"{Model} - {Make}";

        public string Comment { get; set; }

        public string AutoTelexId { get; set; }
    }
}

/*
 * Names the sort orders for Automarkt advertisement lists; each is a field plus an Asc or Desc
 * suffix, with one default and a list of all eight.
 */
using System.Collections.Generic;

namespace Torraria.Services.Features.Automarkt.Constants
{
    public static class AutomarktAdvertisementOrderType
    {
        public const string PriceDesc = "PriceDesc";

        public const string PriceAsc = "PriceAsc";

        public const string ConstructionYearDesc = "ConstructionYearDesc";

        public const string ConstructionYearAsc = "ConstructionYearAsc";

        public const string OdometerDesc = "OdometerDesc";

        public const string OdometerAsc = "OdometerAsc";

        /// <summary>
        /// The value is "DateDesc", which is shorter than the constant name, so compare against the
        /// value and not the name.
        /// </summary>
        public const string AdvertisementDateDesc = "DateDesc";
        public const string AdvertisementDateAsc = "DateAsc";

        public const string DefaultOrder = AdvertisementDateDesc;

        /// <summary>
        /// Ordered alphabetically by constant name, with ascending before descending.
        /// </summary>
        public static readonly List<string> AllAsList = new List<string>
        {
            AdvertisementDateAsc,
            AdvertisementDateDesc,
            ConstructionYearAsc,
            ConstructionYearDesc,
            OdometerAsc,
            OdometerDesc,
            PriceAsc,
            PriceDesc
        };
    }
}

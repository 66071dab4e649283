/*
 * Lists the transmission-type labels for Automarkt advertisements as lowercase Dutch strings, and
 * AllAsList holds all three.
 */
using System.Collections.Generic;

namespace Torraria.Services.Features.Automarkt.Constants
{
    public static class AutomarktAdvertisementTransmissionType
    {
        public const string Manual = "handgeschakeld";
        public const string Automatic = "automaat";
        /// <summary>
        /// Hyphenated, unlike the other two.
        /// </summary>
        public const string SemiAutomatic = "semi-automatisch";

        public static readonly List<string> AllAsList = new List<string>
        {
            Manual, Automatic, SemiAutomatic
        };
    }
}

/*
 * Lists the fuel-type labels for Automarkt advertisements as lowercase Dutch strings, and
 * AllAsList holds all six in declaration order.
 */
using System.Collections.Generic;

namespace Torraria.Services.Features.Automarkt.Constants
{
    public static class AutomarktAdvertisementFuelType
    {
        public const string Petrol = "benzine";
        public const string Diesel = "diesel";
        public const string Electric = "elektrisch";
        /// <summary>
        /// Hybrids join two labels with a slash, electric first.
        /// </summary>
        public const string ElectricAndPetrol = "elektrisch/benzine";
        public const string ElectricAndDiesel = "elektrisch/diesel";
        public const string LpgOrGas = "lpg/gas";

        public static readonly List<string> AllAsList = new List<string>
        {
            Petrol, Diesel, Electric, ElectricAndPetrol, ElectricAndDiesel, LpgOrGas
        };
    }
}

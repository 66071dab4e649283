/*
 * Stored cost-of-ownership result for one plate: the inputs given, the individual cost parts and
 * two totals. Two derived flags, computed on each read, report whether the result is complete and
 * whether any input was given.
 */
using System;

namespace Torraria.Domain.Models.CarReports
{
    public class TotalCostOfOwnership
    {
        public Guid Id { get; set; }
        public DateTime DateRequested { get; set; }

        public string LicensePlateNumber { get; set; }

        public int? CurrentKilometers { get; set; }

        public int? ExpectedKilometersPerYear { get; set; }

        public int? ExpectedPossessionOfCarInMonths { get; set; }

        public int? CurrentCarNumberOfMonthsInPossession { get; set; }

        public decimal? CostsInsurance { get; set; }

        public decimal? CostsRoadTax { get; set; }

        public decimal? CostsTires { get; set; }

        public decimal? CostsMaintenance { get; set; }

        public decimal? CostsWriteOff { get; set; }

        public decimal? TotalCostsWithoutFuel { get; set; }

        public decimal? CostsFuel { get; set; }

        public decimal? TotalCostsIncludingFuel { get; set; }

        /// <summary>
        /// True only when all eight cost values are set; one missing part, such as a null
        /// CostsFuel, makes the whole result count as not calculated.
        /// </summary>
        public bool HasBeenCalculated => CostsInsurance.HasValue && CostsRoadTax.HasValue &&
                                   CostsTires.HasValue && CostsMaintenance.HasValue &&
                                   CostsWriteOff.HasValue && TotalCostsWithoutFuel.HasValue &&
                                   CostsFuel.HasValue && TotalCostsIncludingFuel.HasValue;

        /// <summary>
        /// True if at least one of the four kilometre or month inputs is set. Example: only
        /// ExpectedKilometersPerYear set gives true, and all four null gives false.
        /// </summary>
        public bool HasAnyBasicInputs => CurrentKilometers.HasValue || ExpectedKilometersPerYear.HasValue ||
            ExpectedPossessionOfCarInMonths.HasValue || CurrentCarNumberOfMonthsInPossession.HasValue;
    }
}

/*
 * Input for a cost-of-ownership calculation: the plate, optional kilometre and month figures, and
 * a financing interest percentage. It also holds the insurance type, damage-free years and tire
 * condition as plain nullable ints.
 */
namespace Torraria.Domain.Models.CarReports
{
    public class TotalCostOfOwnershipRequest
    {
        public string LicensePlateNumber { get; set; }
        public int? CurrentKilometers { get; set; }
        public int? ExpectedKilometersPerYear { get; set; }
        public int? ExpectedPossessionOfCarInMonths { get; set; }
        public int? CurrentCarNumberOfMonthsInPossession { get; set; }
        public decimal? FinancingInterestRatePercentage { get; set; }
        public int? InsuranceType { get; set; }
        public int? NumberOfDamageFreeYears { get; set; }
        public int? TireCondition { get; set; }
    }
}

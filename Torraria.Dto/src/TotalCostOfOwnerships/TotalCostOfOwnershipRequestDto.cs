/*
 * Request for an ownership-cost calculation: license plate, kilometre and possession inputs, plus
 * optional refinements for financing rate, insurance type, damage-free years and tire condition.
 * Insurance type and tire condition travel as raw ints whose meaning is not defined here. ToString
 * uses ToDetailedString.
 */
using Torraria.Dto.Extensions;
using Newtonsoft.Json;

namespace Torraria.Dto.TotalCostOfOwnerships
{
	public class TotalCostOfOwnershipRequestDto
	{
		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }

		[JsonProperty("current_kilometers")]
		public int? CurrentKilometers { get; set; }

		[JsonProperty("expected_kilometers_per_year")]
		public int? ExpectedKilometersPerYear { get; set; }

		[JsonProperty("expected_possession_of_car_in_months")]
		public int? ExpectedPossessionOfCarInMonths { get; set; }

		[JsonProperty("current_car_number_of_months_in_possession")]
		public int? CurrentCarNumberOfMonthsInPossession { get; set; }

		/// <summary>
		/// The JSON key has a refined_ prefix that the property name drops; the next three
		/// properties follow the same pattern.
		/// </summary>
		[JsonProperty("refined_financing_interest_rate_percentage")]
		public decimal? FinancingInterestRatePercentage { get; set; }

		[JsonProperty("refined_insurance_type")]
		public int? InsuranceType { get; set; }

		[JsonProperty("refined_number_of_damage_free_years")]
		public int? NumberOfDamageFreeYears { get; set; }

		[JsonProperty("refined_tire_condition")]
		public int? TireCondition { get; set; }

		public override string ToString() => this.ToDetailedString();
	}
}

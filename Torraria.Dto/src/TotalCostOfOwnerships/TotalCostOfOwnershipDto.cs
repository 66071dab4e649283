/*
 * Holds an ownership-cost result: id, request time, license plate, the kilometre and possession
 * inputs, and per-category costs with totals without and with fuel. All inputs and amounts are
 * nullable, so a missing key stays null rather than becoming zero. Amounts use decimal, which
 * keeps base-10 values exact.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.TotalCostOfOwnerships
{
	public class TotalCostOfOwnershipDto
	{
		[JsonProperty("id")]
		public Guid Id { get; set; }

		/// <summary>
		/// Non-nullable, so an absent date_requested becomes DateTime.MinValue.
		/// </summary>
		[JsonProperty("date_requested")]
		public DateTime DateRequested { get; set; }

		/// <summary>
		/// Serialized as license_plate, while TotalCostOfOwnershipRequestDto uses
		/// license_plate_number for the same property name.
		/// </summary>
		[JsonProperty("license_plate")]
		public string LicensePlateNumber { get; set; }

		[JsonProperty("current_kilometers")]
		public int? CurrentKilometers { get; set; }

		[JsonProperty("expected_kilometers_per_year")]
		public int? ExpectedKilometersPerYear { get; set; }

		[JsonProperty("expected_possession_of_car_in_months")]
		public int? ExpectedPossessionOfCarInMonths { get; set; }

		[JsonProperty("current_car_number_of_months_in_possession")]
		public int? CurrentCarNumberOfMonthsInPossession { get; set; }

		[JsonProperty("costs_insurance")]
		public decimal? CostsInsurance { get; set; }

		[JsonProperty("costs_road_tax")]
		public decimal? CostsRoadTax { get; set; }

		[JsonProperty("costs_tires")]
		public decimal? CostsTires { get; set; }

		[JsonProperty("costs_maintenance")]
		public decimal? CostsMaintenance { get; set; }

		[JsonProperty("costs_write_off")]
		public decimal? CostsWriteOff { get; set; }

		[JsonProperty("total_costs_without_fuel")]
		public decimal? TotalCostsWithoutFuel { get; set; }

		[JsonProperty("costs_fuel")]
		public decimal? CostsFuel { get; set; }

		[JsonProperty("total_costs_including_fuel")]
		public decimal? TotalCostsIncludingFuel { get; set; }
	}
}

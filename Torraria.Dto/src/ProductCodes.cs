/*
 * Defines product code strings and classifies codes with ordinal, case-sensitive substring tests
 * on marker keys such as "bundle", "mandate" and "subscription". Environmental stickers are the
 * exception: they need an exact match in a list. Null input yields false from each Is... check and
 * an empty string from both mapping methods. The mapping methods return codes that are already of
 * the target kind unchanged, convert only the Torraria Plus pair and throw NotSupportedException
 * for anything else. BundleQuantityMap gives how many units a premium or market valuation code
 * stands for.
 */
using System.Collections.Generic;

namespace Torraria.Dto
{
	public static class ProductCodes
	{
		// Premium (premium reports)
		public const string Premium = "premium";
		/// <summary>
		/// Contains "premium" and no "bundle", so IsSinglePremiumReportProduct accepts it, as it
		/// accepts every code from here through PremiumVariantD.
		/// </summary>
		public const string InAppPremium = "spot_premium";
		public const string Premium299 = "premium_299";
		public const string Premium499 = "premium_499";
		public const string Premium599 = "premium_599";

		public const string PremiumVariantA = "premium_variant_a";
		public const string PremiumVariantAIos = "premium_variant_a1";
		public const string PremiumVariantB = "premium_variant_b";
		public const string PremiumVariantC = "premium_variant_c";
		public const string PremiumVariantD = "premium_variant_d";

		// Single kilometer check
		public const string Kilometer = "kilometer";

		// Market Evaluation
		public const string MarketValuation = "market_valuation";

		// Environmental sticker
		public const string EnvironmentalSticker = "environmental_sticker";
		/// <summary>
		/// Each sticker code must also be listed in EnvironmentalStickerProductCodes, because
		/// IsEnvironmentalStickerProduct matches the whole string, not a substring.
		/// </summary>
		public const string EnvironmentalStickerGerman = "environmental_sticker_german";
		public const string EnvironmentalStickerSwiss = "environmental_sticker_swiss";
		public const string EnvironmentalStickerFrench = "environmental_sticker_french";
		public const string EnvironmentalStickerAustrianCar10Days = "environmental_sticker_austrian_car_10_days";
		public const string EnvironmentalStickerAustrianCar2Months = "environmental_sticker_austrian_car_2_months";
		public const string EnvironmentalStickerAustrianCar1Year = "environmental_sticker_austrian_car_1_year";
		public const string EnvironmentalStickerAustrianMotor10Days = "environmental_sticker_austrian_motor_10_days";
		public const string EnvironmentalStickerAustrianMotor2Months = "environmental_sticker_austrian_motor_2_months";
		public const string EnvironmentalStickerAustrianMotor1Year = "environmental_sticker_austrian_motor_1_year";
		public const string EnvironmentalStickerAustria = "environmental_sticker_austria";

		// Total cost of ownership
		public const string TotalCostOfOwnership = "total_cost_of_ownership";

		// Mollie
		public const string MollieMandate = "mollie_mandate";

		// Torraria Plus
		public const string TorrariaPlusMandate = "torraria_tier_plus_mandate";
		public const string TorrariaPlusSubscription = "torraria_tier_plus_subscription";
		/// <summary>
		/// Contains both "torraria_tier" and "subscription", so IsTorrariaTierProduct and
		/// IsSubscriptionProduct match it, yet MapSubscriptionToMandate throws for it because only
		/// the exact Plus subscription code is mapped.
		/// </summary>
		public const string TorrariaPlusAppleProductCode = "torraria_tier_plus_apple_subscription";
		/// <summary>
		/// Contains "premium" and no "bundle", so IsSinglePremiumReportProduct returns true for
		/// this code.
		/// </summary>
		public const string TorrariaPlusPremiumDiscount = "torraria_plus_premium_discount";
		public const string TorrariaProSubscription = "torraria_tier_pro_subscription";

		// Bundle products
		public const string Bundle = "bundle";

		// - Premium report
		public const string PremiumBundle = "premium_bundle";

		// - Kilometer check
		public const string KilometerBundle = "kilometer_bundle";

		// - Market resale valuation
		public const string MarketValuationBundle = "market_valuation_bundle";

		// New Premium (299/399) bundles
		public const string Premium399Bundle3 = "spot_premium_bundle_3";
		/// <summary>
		/// Each code here and in the 499 and 599 groups contains "premium_bundle", so
		/// IsBundlePremiumReportProduct and IsBundleProduct accept it and the single-report check
		/// rejects it.
		/// </summary>
		public const string Premium399Bundle6 = "spot_premium_bundle_6";
		public const string Premium399Bundle50 = "spot_premium_bundle_50";
		public const string Premium399BundlePlus3 = "spot_premium_bundle_plus_3";
		public const string Premium399BundlePlus6 = "spot_premium_bundle_plus_6";
		public const string Premium399BundlePlus50 = "spot_premium_bundle_plus_50";

		// Old Premium (499) bundles
		public const string Premium499Bundle3 = "premium_bundle_499_3";
		public const string Premium499Bundle6 = "premium_bundle_499_6";
		public const string Premium499Bundle50 = "premium_bundle_499_50";

		// New Premium (599) bundles
		public const string Premium599Bundle3 = "premium_bundle_599_3";
		public const string Premium599Bundle6 = "premium_bundle_599_6";
		public const string Premium599Bundle50 = "premium_bundle_599_50";

		// Market Valuation bundles
		public const string MarketValuationBundle3 = "market_valuation_bundle_3";
		/// <summary>
		/// These contain "market_valuation_bundle", so IsBundleMarketValuationProduct accepts them
		/// and IsMarketValuationProduct, which excludes "bundle", does not.
		/// </summary>
		public const string MarketValuationBundle6 = "market_valuation_bundle_6";
		public const string MarketValuationBundle50 = "market_valuation_bundle_50";

		/// <summary>
		/// Substring test: "premium_499" and "premium_variant_b" pass, while "premium_bundle_599_3"
		/// fails on "bundle". Comparing to true turns a null result into false.
		/// </summary>
		public static bool IsSinglePremiumReportProduct(string productCode)
			=> productCode?.Contains(Premium) == true && productCode?.Contains(BundleKey) == false;

		/// <summary>
		/// True for any code containing "bundle", including the generic "bundle" code and every
		/// kilometer and market valuation bundle.
		/// </summary>
		public static bool IsBundleProduct(string productCode)
			=> productCode?.Contains(BundleKey) ?? false;

		/// <summary>
		/// Matches "premium_bundle" itself and every numbered premium bundle, including plus ones
		/// such as "spot_premium_bundle_plus_3".
		/// </summary>
		public static bool IsBundlePremiumReportProduct(string productCode)
			=> productCode?.Contains(PremiumBundle) ?? false;

		/// <summary>
		/// Among the codes defined here, only "kilometer_bundle" contains this substring.
		/// </summary>
		public static bool IsBundleKilometerCheckProduct(string productCode)
			=> productCode?.Contains(KilometerBundle) ?? false;

		/// <summary>
		/// Matches codes containing "torraria_tier", meaning the plus and pro mandate and
		/// subscription codes. "torraria_plus_premium_discount" does not match.
		/// </summary>
		public static bool IsTorrariaTierProduct(string productCode)
			=> productCode?.Contains(TorrariaTierKey) ?? false;

		/// <summary>
		/// Matches the Plus, Plus Apple and Pro subscription codes; no mandate code contains
		/// "subscription".
		/// </summary>
		public static bool IsSubscriptionProduct(string productCode)
			=> productCode?.Contains(SubscriptionKey) ?? false;

		/// <summary>
		/// Substring "mandate". Both "mollie_mandate" and the Torraria Plus mandate match.
		/// </summary>
		public static bool IsMandateProduct(string productCode)
			=> productCode?.Contains(MandateKey) ?? false;

		/// <summary>
		/// Substring test on "total_cost_of_ownership"; a null code gives false.
		/// </summary>
		public static bool IsTcoProduct(string productCode)
			=> productCode?.Contains(TotalCostOfOwnership) ?? false;

		/// <summary>
		/// "kilometer" passes; "kilometer_bundle" fails because it contains "bundle".
		/// </summary>
		public static bool IsKilometerCheckProduct(string productCode)
			=> productCode?.Contains(Kilometer) == true && productCode?.Contains(BundleKey) == false;


		/// <summary>
		/// Exact, case-sensitive lookup, so "Environmental_Sticker" or a sticker code with an added
		/// suffix returns false.
		/// </summary>
		public static bool IsEnvironmentalStickerProduct(string productCode)
		{
			if (string.IsNullOrEmpty(productCode))
				return false;

			return EnvironmentalStickerProductCodes.Contains(productCode);
		}

		/// <summary>
		/// "market_valuation" passes; "market_valuation_bundle_6" fails on "bundle".
		/// </summary>
		public static bool IsMarketValuationProduct(string productCode)
			=> productCode?.Contains(ProductCodes.MarketValuation) == true && productCode?.Contains(BundleKey) == false;

		public static bool IsBundleMarketValuationProduct(string productCode)
			=> productCode?.Contains(MarketValuationBundle) ?? false;

		/// <summary>
		/// Maps a mandate product code to it's corresponding subscription product code.
		/// Example: "torraria_tier_plus_mandate" -> "torraria_tier_plus_subscription"
		/// </summary>
		public static string MapMandateToSubscription(string productCode)
		{
			// Null or empty input gives an empty string instead of throwing; any code containing
			// "subscription" then comes back unchanged.
			if (string.IsNullOrEmpty(productCode))
				return string.Empty;

			// Is subscription
			if (productCode.Contains(ProductCodes.SubscriptionKey))
				return productCode;

			// Is Mandate

			// Torraria Plus
			if (productCode.Equals(TorrariaPlusMandate))
				return TorrariaPlusSubscription;

			// Reached by every other code, such as "mollie_mandate"; the Equals check above is
			// ordinal and case-sensitive.
			throw new System.NotSupportedException($"\"{productCode}\" not supported in {nameof(MapMandateToSubscription)}");
		}

		/// <summary>
		/// Maps a product code to it's corresponding mandate product code.
		/// Example: "torraria_tier_plus_subscription" -> "torraria_tier_plus_mandate"
		/// </summary>
		public static string MapSubscriptionToMandate(string productCode)
		{
			// "mollie_mandate" and the Plus mandate come back unchanged below, while
			// "torraria_tier_plus_apple_subscription" falls through to the throw.
			if (string.IsNullOrEmpty(productCode))
				return string.Empty;

			// Is mandate
			if (productCode.Contains(ProductCodes.MandateKey))
				return productCode;

			// Is subscription

			// Torraria Plus
			if (productCode.Equals(TorrariaPlusSubscription))
				return TorrariaPlusMandate;

			// Only the Plus subscription maps. "torraria_tier_pro_subscription" throws.
			throw new System.NotSupportedException($"\"{productCode}\" not implemented in {nameof(MapSubscriptionToMandate)}");
		}

		/// <summary>
		/// Lookup source for IsEnvironmentalStickerProduct; it holds the base sticker code and all
		/// ten country and duration variants.
		/// </summary>
		private static readonly List<string> EnvironmentalStickerProductCodes = new List<string>
		{
			EnvironmentalSticker,
			EnvironmentalStickerGerman,
			EnvironmentalStickerSwiss,
			EnvironmentalStickerFrench,
			EnvironmentalStickerAustria,
			EnvironmentalStickerAustrianCar10Days,
			EnvironmentalStickerAustrianCar2Months,
			EnvironmentalStickerAustrianCar1Year,
			EnvironmentalStickerAustrianMotor10Days,
			EnvironmentalStickerAustrianMotor2Months,
			EnvironmentalStickerAustrianMotor1Year,
		};

		/// <summary>
		/// Marker substrings for the Is... checks. Because they are static readonly rather than
		/// const, they cannot appear in switch case labels or attribute arguments.
		/// </summary>
		private static readonly string TorrariaTierKey = "torraria_tier";
		private static readonly string SubscriptionKey = "subscription";
		private static readonly string MandateKey = "mandate";
		private static readonly string BundleKey = "bundle";
		public static readonly string ReferrerKey = "referrer";
		public static readonly string TorrariaPlusSubscriptionKey = "Torraria Plus";
		/// <summary>
		/// Free trial length in days for Torraria Plus.
		/// </summary>
		public static readonly int TorrariaPlusFreeTrialDays = 14;

		/// <summary>
		/// Units per code: "spot_premium_bundle_plus_6" gives 6 and the single "premium" gives 1.
		/// Codes such as "premium_299", "kilometer_bundle" or "premium_bundle" have no entry, so
		/// read the map with TryGetValue; the indexer throws KeyNotFoundException. Keys compare
		/// case-sensitively.
		/// </summary>
		public static readonly Dictionary<string, int> BundleQuantityMap = new Dictionary<string, int>
		{
			// Single
			{ Premium, 1 },

			// New Premium bundle reports
			{ Premium399Bundle3, 3 },
			{ Premium399Bundle6, 6 },
			{ Premium399Bundle50, 50 },

			{ Premium399BundlePlus3, 3 },
			{ Premium399BundlePlus6, 6 },
			{ Premium399BundlePlus50, 50 },

			{ Premium499Bundle3, 3 },
			{ Premium499Bundle6, 6 },
			{ Premium499Bundle50, 50 },

			{ Premium599Bundle3, 3 },
			{ Premium599Bundle6, 6 },
			{ Premium599Bundle50, 50 },

			// Single
			{ MarketValuation, 1 },

			// Market valuation bundles
			{ MarketValuationBundle3, 3 },
			{ MarketValuationBundle6, 6 },
			{ MarketValuationBundle50, 50 },
		};
	}
}

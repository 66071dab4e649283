/*
 * Constants shared by the market valuation services: cache keys, the advert cache lifetime, the
 * spacing of mileage options and the turnover rate display format out of five.
 */
namespace Torraria.Services.Features.MarketValuation.Constants
{
    public static class MarketValuationConfig
    {
        public const string VehicleOptionResourceKeyPrefix = "VehicleOption_";
        public const int HoursMarketValuationAdvertCached = 12;
        private const int TurnoverRateDenominator = 5;

        /// <summary>
        /// Same shape as GetTurnoverRateDisplayText, but a bullet replaces the number, so a hidden
        /// rate still shows the denominator.
        /// </summary>
        public static readonly string HiddenTurnoverRate = $"•/{TurnoverRateDenominator}";

        public static string GetTurnoverRateDisplayText(int turnoverRate)
        {
            // For example, a rate of 3 gives "3/5". The value is not range-checked.
            return $"{turnoverRate}/{TurnoverRateDenominator}";
        }

        public static class CacheKey
        {
            public const string MarketValuations = "MarketValuationsCacheKey";
            /// <summary>
            /// Templates with {0} are filled by string.Format with a licence plate number, so each
            /// plate gets its own cache entry.
            /// </summary>
            public const string MarketValuationAdvert = "MarketValuationAdvertCacheKey:{0}";
            public const string MarketValuationRequest = "DoNotDeleteCacheKeyMarketValuationRequestCacheKey:{0}";
            public const string MarketValuationRequestInformationPopUpSeen = "MarketValuationRequestInformationPopUpSeenCacheKey";
        }

        public static class RequestOptions
        {
            private const int MaxMileage = 300000;
            public const int MileageOptionsInterval = 5000;
            /// <summary>
            /// GetCurrentMileageOptions loops from 1 up to but not including this count, which
            /// yields 59 values.
            /// </summary>
            public const int MileageOptionsCount = 60;
        }
    }
}

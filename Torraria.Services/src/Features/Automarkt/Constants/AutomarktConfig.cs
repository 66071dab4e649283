/*
 * Holds the string and number constants for the Automarkt feature. These are cache keys for the
 * stored filter, sort order, advertisement pages, counts, brand and model lists and single
 * adverts. It also holds the endpoint names for the feature's remote calls and its ad unit
 * identifiers. Keys containing a {0} slot are format strings, completed with string.Format before
 * use.
 */
namespace Torraria.Services.Features.Automarkt.Constants
{
    public static class AutomarktConfig
    {
        public const string AutomarktAdvertisementsFilterCacheKey = "AutomarktAdvertisementsFilterCacheKey";
        public const string AutomarktAdvertisementsOrderCacheKey = "AutomarktAdvertisementsOrderCacheKey";

        /// <summary>
        /// Filled with the page number, so page 3 becomes AutomarktAdvertisementsCacheKey:Page3 and
        /// each page gets its own cache entry.
        /// </summary>
        public const string GetAutomarktAdvertisementsResponseCacheKey = "AutomarktAdvertisementsCacheKey:Page{0}";
        public const int HoursGetAutomarktAdvertisementsCached = 24;

        public const string GetAutomarktAdvertisementsCountResponseCacheKey = "AutomarktAdvertisementsFilterCountCacheKey";

        public const string GetAutomarktBrandsAndModelsResponseCacheKey = "AutomarktBrandsAndModelsCacheKey";

        /// <summary>
        /// Filled with the vehicle id, giving one cache entry per advert.
        /// </summary>
        public const string GetAutomarktAdvertResponseCacheKey = "GetAutomarktAdvertResponseCacheKey:VehicleId{0}";
        
        // API urls
        public const string GetAutomarktAdvertisementsUrl = "GetAutomarktAdvertisements";
        public const string GetAutomarktAdvertisementsCountUrl = "GetAutomarktAdvertisementsCount";
        public const string GetAutomarktBrandsAndModelsUrl = "GetAutomarktBrandsAndModels";
        public const string GetAutomarktAdvertisementUrl = "GetAutomarktAdvertisement";
        public const string AddAutomarktEventUrl = "AddAutomarktEvent";
        public const string SendEmailToSellerUrl = "SendAutomarktSellerEmail";

        // Ads
        public const string GoogleAdAutomarktAdvertDetail = "ca-app-pub-0000000000000000/0000000000";

        // Auto markt detail
        private const string ProductionGoogleAdAutomarktAdvertDetail = "ca-app-pub-0000000000000000/0000000000"; 
        private const string DevelopmentGoogleAdAutomarktAdvertDetail = "ca-app-pub-3940256099942544/2934735716";
    }
}

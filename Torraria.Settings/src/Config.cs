/*
 * Holds the app's fixed settings as static readonly values. These cover endpoint addresses built
 * from a base address, a per-endpoint key and optional format placeholders, plus HTTP header
 * names, storage keys, cache lifetimes in hours, validation patterns, analytics labels, parking
 * map defaults and tab indices. Static field initializers run once, in textual order, when the
 * class is first touched. So a value built from another field (every endpoint URL, the prefixed
 * cache keys, AcceptedReportTypes, the tab map) only sees that field filled in if the field is
 * declared above it. Placeholders such as {0} stay in the strings for callers to fill with
 * string.Format.
 */
using System.Collections.Generic;

namespace Torraria.Settings
{
    public static class Config
    {
        public static readonly string ApplicationIdentifier = "com.lormeto.licenseplate";
        
        /// <summary>
        /// Read once, at type initialization: the TORRARIA_API_BASE_URL environment variable wins
        /// when it is set, otherwise the built-in address is used, because ?? only falls back on
        /// null. Changing the variable later has no effect, since every endpoint URL below was
        /// already built from the first value. Path segments are appended with no separator, so the
        /// value has to end in a slash; a base ending in "/api" would produce
        /// ".../apiCarReport?code=...".
        /// </summary>
        public static readonly string ApiBaseUrl = System.Environment.GetEnvironmentVariable("TORRARIA_API_BASE_URL") ?? "https://backend.torraria.example/api/";

        /// <summary>
        /// Holds the same text as ProdEnvironment. The == operator on strings compares ordinally,
        /// so a check against DevEnvironment, TestEnvironment or ProdEnvironment only matches when
        /// the spelling and case are identical.
        /// </summary>
        public static readonly string Environment = "PROD";
        
        /// <summary>
        /// Each key from here down is spliced raw into one endpoint URL after FunctionKeyParam,
        /// without encoding. Only the key field named in a URL's interpolation reaches that URL, so
        /// editing a key value changes only the endpoints whose template mentions that field.
        /// </summary>
        public static readonly string GetCarReportFunctionKey = "<GetCarReport-function-key>";
        public static readonly string CreatePaymentFunctionKey = "<CreatePayment-function-key>";
        public static readonly string ProductsFunctionKey = "<Products-function-key>";
        public static readonly string AppStorePaymentWebhookFunctionKey = "<AppStorePaymentWebhook-function-key>";
        public static readonly string PlayStorePaymentWebhookFunctionKey = "<PlayStorePaymentWebhook-function-key>";
        public static readonly string CreateMyTorrariaAccountFunctionKey = "<CreateMyTorrariaAccount-function-key>";
        public static readonly string LoginMyTorrariaFunctionKey = "<LoginMyTorraria-function-key>";
        public static readonly string UpdateEmailMyTorrariaFunctionKey = "<UpdateEmailMyTorraria-function-key>";
        public static readonly string DeleteMyTorrariaAccountFunctionKey = "<DeleteMyTorrariaAccount-function-key>";
        public static readonly string UpdatePasswordMyTorrariaFunctionKey = "<UpdatePasswordMyTorraria-function-key>";
        public static readonly string RegisterDeviceFunctionKey = "<RegisterDevice-function-key>";
        public static readonly string GetCarListFunctionKey = "<GetCarList-function-key>";
        public static readonly string GetMyCarsFunctionKey = "<GetMyCars-function-key>";
        public static readonly string GetCarListsFunctionKey = "<GetCarLists-function-key>";
        public static readonly string DeleteCarListFunctionKey = "<DeleteCarList-function-key>";
        public static readonly string CreateCarListFunctionKey = "<CreateCarList-function-key>";
        public static readonly string OrderHistoryFunctionKey = "<OrderHistory-function-key>";
        public static readonly string AddToCarListFunctionKey = "<AddToCarList-function-key>";
        public static readonly string RemoveFromCarListFunctionKey = "<RemoveFromCarList-function-key>";
        public static readonly string UpdateMyCarsFunctionKey = "<UpdateMyCars-function-key>";
        public static readonly string GetMyTorrariaAccountFunctionKey = "<GetMyTorrariaAccount-function-key>";
        public static readonly string VoucherCodePaymentFunctionKey = "<VoucherCodePayment-function-key>";
        public static readonly string AddToMyCarsFunctionKey = "<AddToMyCars-function-key>";
        public static readonly string RemoveFromMyCarsFunctionKey = "<RemoveFromMyCars-function-key>";
        public static readonly string RegisterPushTokenFunctionKey = "<RegisterPushToken-function-key>";
        public static readonly string RemovePushTokenFunctionKey = "<RemovePushToken-function-key>";
        public static readonly string RemoveUsersPushNotificationsFunctionKey = "<RemoveUsersPushNotifications-function-key>";
        public static readonly string UpdateCarCommentFunctionKey = "<UpdateCarComment-function-key>";
        public static readonly string GetNotificationsFunctionKey = "<GetNotifications-function-key>";
        public static readonly string UpdateNotificationAsReadFunctionKey = "<UpdateNotificationAsRead-function-key>";
        public static readonly string DeleteNotificationFunctionKey = "<DeleteNotification-function-key>";
        public static readonly string UpdateAllNotificationsAsReadFunctionKey = "<UpdateAllNotificationsAsRead-function-key>";
        public static readonly string UserRatingFeedbackFunctionKey = "<UserRatingFeedback-function-key>";
        public static readonly string UpdateMyCarApkDateFunctionKey = "<UpdateMyCarApkDate-function-key>";
        public static readonly string TotalCostOfOwnershipFunctionKey = "<TotalCostOfOwnership-function-key>";
        public static readonly string GetTotalCostOfOwnershipsFunctionKey = "<GetTotalCostOfOwnerships-function-key>";
        public static readonly string KilometerCheckFunctionKey = "<KilometerCheck-function-key>";
        public static readonly string GetKilometerChecksFunctionKey = "<GetKilometerChecks-function-key>";
        public static readonly string CreateCustomReportFunctionKey = "<CreateCustomReport-function-key>";
        public static readonly string DeleteCustomReportFunctionKey = "<DeleteCustomReport-function-key>";
        public static readonly string GetCustomReportsFunctionKey = "<GetCustomReports-function-key>";
        public static readonly string GetNewCustomReportFunctionKey = "<GetNewCustomReport-function-key>";
        public static readonly string UpdateCustomReportFunctionKey = "<UpdateCustomReport-function-key>";
        public static readonly string DeleteUserHistoryFunctionKey = "<DeleteUserHistory-function-key>";
        public static readonly string UpdateSpotDateFunctionKey = "<UpdateSpotDate-function-key>";
        public static readonly string GetTorrariaTierSubscriptionFunctionKey = "<GetTorrariaTierSubscription-function-key>";
        public static readonly string StartTorrariaTierSubscriptionFunctionKey = "<StartTorrariaTierSubscription-function-key>";
        public static readonly string RestoreSubscriptionsFunctionKey = "<RestoreSubscriptions-function-key>";
        public static readonly string CancelSubscriptionFunctionKey = "<CancelSubscription-function-key>";
        public static readonly string TorrariaPlusPromotionFunctionKey = "<TorrariaPlusPromotion-function-key>";
        public static readonly string SynchronizeAccountDataFunctionKey = "<SynchronizeAccountData-function-key>";
        public static readonly string RegisterAzureNotificationHubDeviceFunctionKey = "<RegisterAzureNotificationHubDevice-function-key>";
        public static readonly string DisableNotificationsFunctionKey = "<DisableNotifications-function-key>";
        public static readonly string DeletePushNotificationRegistrationFunctionKey = "<DeletePushNotificationRegistration-function-key>";
        public static readonly string AddVehicleSubscriptionFunctionKey = "<AddVehicleSubscription-function-key>";
        public static readonly string DeleteVehicleSubscriptionFunctionKey = "<DeleteVehicleSubscription-function-key>";
        public static readonly string GetVehicleSubscriptionsFunctionKey = "<GetVehicleSubscriptions-function-key>";
        public static readonly string GetNearbyParkingSpotsFunctionKey = "<GetNearbyParkingSpots-function-key>";
        public static readonly string ParkingPaymentRegistrationFunctionKey = "<ParkingPaymentRegistration-function-key>";
        public static readonly string ParkingPaymentStatusFunctionKey = "<ParkingPaymentStatus-function-key>";
        public static readonly string CancelParkingPaymentAccountFunctionKey = "<CancelParkingPaymentAccount-function-key>";
        public static readonly string UluHasAccountFunctionKey = "<UluHasAccount-function-key>";
        public static readonly string StopCurrentParkingFunctionKey = "<StopCurrentParking-function-key>";
        public static readonly string GetCurrentParkingFunctionKey = "<GetCurrentParking-function-key>";
        public static readonly string ParkingHistoryFunctionKey = "<ParkingHistory-function-key>";
        public static readonly string CreateParkingFunctionKey = "<CreateParking-function-key>";
        public static readonly string GetCheckoutDataFunctionKey = "<GetCheckoutData-function-key>";
        public static readonly string AccountAliveFunctionKey = "<AccountAlive-function-key>";
        public static readonly string UpdateAppStoreTransactionsFunctionKey = "<UpdateAppStoreTransactions-function-key>";
        public static readonly string ConsumeAppStoreProductFunctionKey = "<ConsumeAppStoreProduct-function-key>";
        public static readonly string GetProductBundlesFunctionKey = "<GetProductBundles-function-key>";
        public static readonly string ConsumeBundleProductFunctionKey = "<ConsumeBundleProduct-function-key>";
        public static readonly string GetMarketValuationsFunctionKey = "<GetMarketValuations-function-key>";
        public static readonly string ConsumePendingMarketValuationFunctionKey = "<ConsumePendingMarketValuation-function-key>";
        public static readonly string GetMarketValuationAdvertFunctionKey = "<GetMarketValuationAdvert-function-key>";
        public static readonly string GetNewsArticlesFunctionKey = "<GetNewsArticles-function-key>";
        public static readonly string GetParkingSpotsBySearchQueryFunctionKey = "<GetParkingSpotsBySearchQuery-function-key>";
        public static readonly string CreateTorrariaAccountFunctionKey = "<CreateTorrariaAccount-function-key>";
        public static readonly string VerifyCreateTorrariaAccountFunctionKey = "<VerifyCreateTorrariaAccount-function-key>";
        public static readonly string DeleteTorrariaAccountFunctionKey = "<DeleteTorrariaAccount-function-key>";
        public static readonly string VerifyDeleteTorrariaAccountFunctionKey = "<VerifyDeleteTorrariaAccount-function-key>";
        public static readonly string UpdateTorrariaAccountFunctionKey = "<UpdateTorrariaAccount-function-key>";
        public static readonly string VerifyUpdateTorrariaAccountFunctionKey = "<VerifyUpdateTorrariaAccount-function-key>";
        public static readonly string LoginTorrariaAccountFunctionKey = "<LoginTorrariaAccount-function-key>";
        public static readonly string VerifyLoginTorrariaAccountFunctionKey = "<VerifyLoginTorrariaAccount-function-key>";
        public static readonly string GetBundlePromotionsFunctionKey = "<GetBundlePromotions-function-key>";
        public static readonly string GetParkingPromotionFunctionKey = "<GetParkingPromotion-function-key>";
        public static readonly string GetVehicleTypeFunctionKey = "<GetVehicleType-function-key>";

        #region TEST TOKENS
        public static readonly string TestUserToken
            = "";
        public static readonly string TestDeviceToken
            = "";
        #endregion

        /// <summary>
        /// An expression-bodied property rather than a field, so FlatReportType is read at call
        /// time. A static readonly field initialized here would run before FlatReportType's
        /// initializer further down and would capture null.
        /// </summary>
        public static string DefaultReportType => FlatReportType;

        #region Headers
        /// <summary>
        /// HTTP header names compare case-insensitively, so the lower-case x-functions-key behaves
        /// the same as the mixed-case names. Azure Functions accepts x-functions-key as an
        /// alternative to the code query parameter, and every endpoint URL in this class already
        /// carries that parameter.
        /// </summary>
        public static readonly string HeaderDeviceTokenKey = "X-Device-Token";
        public static readonly string HeaderDeviceInfoTokenKey = "X-Device-Info-Token";
        public static readonly string HeaderTorrariaUserTokenKey = "X-Torraria-Token";
        public static readonly string HeaderFunctionKey = "x-functions-key";
        public static readonly string HeaderAcceptLanguageKey = "Accept-Language";
        public static readonly string HeaderAppVersionKey = "X-App-Version";
        public static readonly string HeaderCompatibilityVersionKey = "X-Compatibility-Version";
        public static readonly string HeaderPushTokenKey = "X-Push-Token";
        #endregion

        public static readonly string CompatibilityVersion = "8";
        public static readonly string AppCenterSecretDroid = "<appcenter-secret-android>";
        public static readonly string AppCenterSecretIOS = "<appcenter-secret-ios>";

        /// <summary>
        /// These three are the only environment names defined here. The Environment field above
        /// must hold one of them, spelled exactly, for a string comparison against them to succeed.
        /// </summary>
        public static readonly string DevEnvironment = "DEV";
        public static readonly string TestEnvironment = "TEST";
        public static readonly string ProdEnvironment = "PROD";

        /// <summary>
        /// Opens the query string, so in every endpoint URL the key is the first query parameter.
        /// Each further parameter in the templates therefore starts with &amp;. Example: base +
        /// "Payment" + "?code=" + key gives base/Payment?code=key.
        /// </summary>
        public static readonly string FunctionKeyParam = "?code=";

        public static readonly string TermsAndConditionsUrl = "https://www.torraria.example/over-torraria/algemene-voorwaarden/";
        public static readonly string PrivacyPolicyUrl = "https://www.torraria.example/privacy-statement/";
        /// <summary>
        /// Takes one format argument. string.Format throws FormatException when no argument is
        /// passed and ignores surplus ones. The argument is inserted as text, with no URL encoding.
        /// </summary>
        public static readonly string TellerstandUrl = "https://autorapport.torraria.example/kenteken/{0}/aankoop/okr/";
        public static readonly string MillieuStickerUrl = "https://autorapport.torraria.example/kenteken/{0}/aankoop/sticker/";
        public static readonly string ContactTorrariaUrl = "https://www.torraria.example/contact/";
        public static readonly string ShareReportUrl = "https://autorapport.torraria.example/kenteken/{0}";
        public static readonly string ForgotPasswordUrl = "https://mijn.torraria.example/sessie/wachtwoord";
        public static readonly string AppleSubscriptionsUrl = "https://apps.apple.com/account/subscriptions";
        public static readonly string UluTermsAndConditionsUrl = "https://driveulu.com/algemene-voorwaarden";
        public static readonly string AutomarktUrl = "https://www.torraria.example/automarkt";
        /// <summary>
        /// The https prefix and the custom-scheme prefix on the next line share the same host and
        /// path after the scheme. Removing whichever prefix matches from the start of a link
        /// therefore leaves the same remainder for both forms.
        /// </summary>
        public static readonly string TorrariaCarReportLinkPrefix = "https://torraria.example/kenteken/";
        public static readonly string TorrariaCarReportDeepLinkPrefix = "torraria://torraria.example/kenteken/";
        /// <summary>
        /// Unlike the two prefixes above, this one ends without a slash and carries no placeholder.
        /// A test of the form StartsWith against it also matches any longer path that continues the
        /// same characters.
        /// </summary>
        public static readonly string TorrariaEnvironmentStickerDeepLinkPrefix = "torraria://torraria.example/milieusticker";

        #region Urls
        /// <summary>
        /// Double braces in an interpolated string come out as literal single braces. The
        /// "{0}".."{5}" placeholders therefore survive into the stored string and are filled later
        /// with string.Format, in the order plate, atlCode, customReportId, isPremium,
        /// isTorrariaPlus, hasTco. A caller passing fewer than six arguments gets a
        /// FormatException.
        /// </summary>
        public static readonly string CarReportUrl = $"{ApiBaseUrl}CarReport{FunctionKeyParam}{GetCarReportFunctionKey}&licensePlateNumber={{0}}&atlCode={{1}}&customReportId={{2}}&isPremium={{3}}&isTorrariaPlus={{4}}&hasTco={{5}}";
        /// <summary>
        /// Every endpoint from here to the end of the region has the shape base + path segment +
        /// "?code=" + key, sometimes followed by &amp;name={n} placeholders. The path segment and
        /// the key field do not always share a name. RegisterDevicePushToken uses
        /// RegisterPushTokenFunctionKey, DisablePushNotifications uses
        /// DisableNotificationsFunctionKey, and ConsumeProduct uses
        /// ConsumeAppStoreProductFunctionKey. Check both parts when adding or renaming an endpoint.
        /// </summary>
        public static readonly string PaymentUrl = $"{ApiBaseUrl}Payment{FunctionKeyParam}{CreatePaymentFunctionKey}";
        public static readonly string ProductsUrl = $"{ApiBaseUrl}Products{FunctionKeyParam}{ProductsFunctionKey}";
        public static readonly string CreateMyTorrariaAccountUrl = $"{ApiBaseUrl}CreateMyTorrariaAccount{FunctionKeyParam}{CreateMyTorrariaAccountFunctionKey}";
        public static readonly string LoginMyTorrariaUrl = $"{ApiBaseUrl}LoginMyTorraria{FunctionKeyParam}{LoginMyTorrariaFunctionKey}";
        public static readonly string UpdateEmailMyTorrariaUrl = $"{ApiBaseUrl}UpdateEmailMyTorraria{FunctionKeyParam}{UpdateEmailMyTorrariaFunctionKey}";
        public static readonly string DeleteMyTorrariaAccountUrl = $"{ApiBaseUrl}DeleteMyTorrariaAccount{FunctionKeyParam}{DeleteMyTorrariaAccountFunctionKey}";
        public static readonly string UpdatePasswordMyTorrariaUrl = $"{ApiBaseUrl}UpdatePasswordMyTorraria{FunctionKeyParam}{UpdatePasswordMyTorrariaFunctionKey}";
        public static readonly string RegisterDeviceUrl = $"{ApiBaseUrl}RegisterDevice{FunctionKeyParam}{RegisterDeviceFunctionKey}";
        public static readonly string CreateCarListUrl = $"{ApiBaseUrl}CreateCarList{FunctionKeyParam}{CreateCarListFunctionKey}";
        public static readonly string AddToCarListUrl = $"{ApiBaseUrl}AddToCarList{FunctionKeyParam}{AddToCarListFunctionKey}";
        public static readonly string RemoveFromCarListUrl = $"{ApiBaseUrl}RemoveFromCarList{FunctionKeyParam}{RemoveFromCarListFunctionKey}";
        public static readonly string UpdateMyCarsUrl = $"{ApiBaseUrl}UpdateMyCars{FunctionKeyParam}{UpdateMyCarsFunctionKey}";
        public static readonly string GetCarListUrl = $"{ApiBaseUrl}GetCarList{FunctionKeyParam}{GetCarListFunctionKey}&id=&id_={{0}}";
        public static readonly string GetCarListsUrl = $"{ApiBaseUrl}GetCarLists{FunctionKeyParam}{GetCarListsFunctionKey}";
        /// <summary>
        /// string.Format(DeleteCarListUrl, id) appends the id verbatim. An id containing &amp;, #
        /// or spaces has to be escaped by the caller, or it would split or cut the query.
        /// </summary>
        public static readonly string DeleteCarListUrl = $"{ApiBaseUrl}DeleteCarList{FunctionKeyParam}{DeleteCarListFunctionKey}&id={{0}}";
        public static readonly string OrderHistoryUrl = $"{ApiBaseUrl}OrderHistory{FunctionKeyParam}{OrderHistoryFunctionKey}";
        public static readonly string GetMyCarsUrl = $"{ApiBaseUrl}GetMyCars{FunctionKeyParam}{GetMyCarsFunctionKey}";
        public static readonly string GetMyTorrariaAccountUrl = $"{ApiBaseUrl}GetMyTorrariaAccount{FunctionKeyParam}{GetMyTorrariaAccountFunctionKey}";
        public static readonly string VoucherCodePaymentUrl = $"{ApiBaseUrl}VoucherCodePayment{FunctionKeyParam}{VoucherCodePaymentFunctionKey}";
        public static readonly string AddToMyCarsUrl = $"{ApiBaseUrl}AddToMyCars{FunctionKeyParam}{AddToMyCarsFunctionKey}";
        public static readonly string RemoveFromMyCarsUrl = $"{ApiBaseUrl}RemoveFromMyCars{FunctionKeyParam}{RemoveFromMyCarsFunctionKey}";
        public static readonly string RegisterDevicePushTokenUrl = $"{ApiBaseUrl}RegisterDevicePushToken{FunctionKeyParam}{RegisterPushTokenFunctionKey}";
        public static readonly string RemoveDevicePushTokenUrl = $"{ApiBaseUrl}RemoveDevicePushToken{FunctionKeyParam}{RemovePushTokenFunctionKey}";
        public static readonly string RemoveUsersPushNotificationsUrl = $"{ApiBaseUrl}RemoveUsersPushNotifications{FunctionKeyParam}{RemoveUsersPushNotificationsFunctionKey}";
        public static readonly string UpdateCarCommentUrl = $"{ApiBaseUrl}UpdateCarComment{FunctionKeyParam}{UpdateCarCommentFunctionKey}";
        public static readonly string GetNotificationsUrl = $"{ApiBaseUrl}GetNotifications{FunctionKeyParam}{GetNotificationsFunctionKey}";
        public static readonly string UpdateNotificationAsReadUrl = $"{ApiBaseUrl}UpdateNotificationAsRead{FunctionKeyParam}{UpdateNotificationAsReadFunctionKey}";
        public static readonly string DeleteNotificationUrl = $"{ApiBaseUrl}DeleteNotification{FunctionKeyParam}{DeleteNotificationFunctionKey}";
        public static readonly string UpdateAllNotificationsAsReadUrl = $"{ApiBaseUrl}UpdateAllNotificationsAsRead{FunctionKeyParam}{UpdateAllNotificationsAsReadFunctionKey}";
        public static readonly string UserRatingFeedbackUrl = $"{ApiBaseUrl}UserRatingFeedback{FunctionKeyParam}{UserRatingFeedbackFunctionKey}";
        public static readonly string UpdateMyCarApkDateUrl = $"{ApiBaseUrl}UpdateMyCarApkDate{FunctionKeyParam}{UpdateMyCarApkDateFunctionKey}";
        public static readonly string TotalCostOfOwnershipUrl = $"{ApiBaseUrl}TotalCostOfOwnership{FunctionKeyParam}{TotalCostOfOwnershipFunctionKey}";
        public static readonly string GetTotalCostOfOwnershipsUrl = $"{ApiBaseUrl}GetTotalCostOfOwnerships{FunctionKeyParam}{GetTotalCostOfOwnershipsFunctionKey}";
        public static readonly string KilometerCheckUrl = $"{ApiBaseUrl}KilometerCheck{FunctionKeyParam}{KilometerCheckFunctionKey}";
        public static readonly string GetKilometerChecksUrl = $"{ApiBaseUrl}GetKilometerChecks{FunctionKeyParam}{GetKilometerChecksFunctionKey}";
        public static readonly string CreateCustomReportUrl = $"{ApiBaseUrl}CreateCustomReport{FunctionKeyParam}{CreateCustomReportFunctionKey}";
        /// <summary>
        /// Same one-placeholder shape as DeleteCarListUrl. Passing no argument throws
        /// FormatException, and the argument is not URL-encoded.
        /// </summary>
        public static readonly string DeleteCustomReportUrl = $"{ApiBaseUrl}DeleteCustomReport{FunctionKeyParam}{DeleteCustomReportFunctionKey}&id={{0}}";
        public static readonly string GetCustomReportsUrl = $"{ApiBaseUrl}GetCustomReports{FunctionKeyParam}{GetCustomReportsFunctionKey}";
        public static readonly string GetNewCustomReportUrl = $"{ApiBaseUrl}GetNewCustomReport{FunctionKeyParam}{GetNewCustomReportFunctionKey}";
        public static readonly string UpdateCustomReportUrl = $"{ApiBaseUrl}UpdateCustomReport{FunctionKeyParam}{UpdateCustomReportFunctionKey}";
        public static readonly string DeleteUserHistoryUrl = $"{ApiBaseUrl}DeleteUserHistory{FunctionKeyParam}{DeleteUserHistoryFunctionKey}";
        /// <summary>
        /// Example: string.Format(UpdateSpotDateUrl, "XX-123-X") ends in
        /// &amp;licensePlateNumber=XX-123-X. Hyphens and letters need no escaping in a query value,
        /// but spaces in a plate would.
        /// </summary>
        public static readonly string UpdateSpotDateUrl = $"{ApiBaseUrl}UpdateSpotDate{FunctionKeyParam}{UpdateSpotDateFunctionKey}&licensePlateNumber={{0}}";
        public static readonly string GetTorrariaTierSubscriptionUrl = $"{ApiBaseUrl}GetTorrariaTierSubscription{FunctionKeyParam}{GetTorrariaTierSubscriptionFunctionKey}";
        public static readonly string StartTorrariaTierSubscriptionUrl = $"{ApiBaseUrl}StartTorrariaTierSubscription{FunctionKeyParam}{StartTorrariaTierSubscriptionFunctionKey}";
        public static readonly string RestoreSubscriptionsUrl = $"{ApiBaseUrl}RestoreSubscriptions{FunctionKeyParam}{RestoreSubscriptionsFunctionKey}";
        /// <summary>
        /// The only snake_case query name among these templates, next to camelCase names such as
        /// licensePlateNumber. Keep its spelling exactly as written here when editing.
        /// </summary>
        public static readonly string CancelSubscriptionUrl = $"{ApiBaseUrl}CancelSubscription{FunctionKeyParam}{CancelSubscriptionFunctionKey}&product_id={{0}}";
        public static readonly string GetNearbyParkingSpotsUrl = $"{ApiBaseUrl}GetNearbyParkingSpots{FunctionKeyParam}{GetNearbyParkingSpotsFunctionKey}";
        public static readonly string ParkingPaymentStatusUrl = $"{ApiBaseUrl}ParkingPaymentStatus{FunctionKeyParam}{ParkingPaymentStatusFunctionKey}";
        public static readonly string ParkingPaymentRegistrationUrl = $"{ApiBaseUrl}ParkingPaymentRegistration{FunctionKeyParam}{ParkingPaymentRegistrationFunctionKey}";
        public static readonly string CancelParkingPaymentAccountUrl = $"{ApiBaseUrl}CancelParkingPaymentAccount{FunctionKeyParam}{CancelParkingPaymentAccountFunctionKey}";
        public static readonly string TorrariaPlusPromotionUrl = $"{ApiBaseUrl}TorrariaPlusPromotion{FunctionKeyParam}{TorrariaPlusPromotionFunctionKey}";
        public static readonly string CreateParkingUrl = $"{ApiBaseUrl}CreateParking{FunctionKeyParam}{CreateParkingFunctionKey}";
        public static readonly string UluHasAccountUrl = $"{ApiBaseUrl}UluHasAccount{FunctionKeyParam}{UluHasAccountFunctionKey}";
        public static readonly string StopCurrentParkingUrl = $"{ApiBaseUrl}StopCurrentParking{FunctionKeyParam}{StopCurrentParkingFunctionKey}";
        public static readonly string GetCurrentParkingUrl = $"{ApiBaseUrl}GetCurrentParking{FunctionKeyParam}{GetCurrentParkingFunctionKey}";
        public static readonly string ParkingHistoryUrl = $"{ApiBaseUrl}ParkingHistory{FunctionKeyParam}{ParkingHistoryFunctionKey}";
        public static readonly string SynchronizeAccountDataUrl = $"{ApiBaseUrl}SynchronizeAccountData{FunctionKeyParam}{SynchronizeAccountDataFunctionKey}";
        public static readonly string RegisterAzureNotificationHubDeviceUrl = $"{ApiBaseUrl}RegisterAzureNotificationHubDevice{FunctionKeyParam}{RegisterAzureNotificationHubDeviceFunctionKey}";
        /// <summary>
        /// The path segment here is DisablePushNotifications, not DisableNotifications.
        /// string.Format writes a bool through bool.ToString, so passing true yields
        /// &amp;disable=True, with a capital T.
        /// </summary>
        public static readonly string DisableNotificationsUrl = $"{ApiBaseUrl}DisablePushNotifications{FunctionKeyParam}{DisableNotificationsFunctionKey}&disable={{0}}";
        /// <summary>
        /// Device tokens are placed in the query unencoded, so a token containing characters such
        /// as + or / must be escaped by the caller before formatting.
        /// </summary>
        public static readonly string DeletePushNotificationRegistrationUrl = $"{ApiBaseUrl}DeletePushNotificationRegistration{FunctionKeyParam}{DeletePushNotificationRegistrationFunctionKey}&deviceToken={{0}}";
        /// <summary>
        /// This template and the next differ only in path segment and key. Both take the plate as
        /// their single {0} argument.
        /// </summary>
        public static readonly string AddVehicleSubscriptionUrl = $"{ApiBaseUrl}AddVehicleSubscription{FunctionKeyParam}{AddVehicleSubscriptionFunctionKey}&licensePlateNumber={{0}}";
        public static readonly string DeleteVehicleSubscriptionUrl = $"{ApiBaseUrl}DeleteVehicleSubscription{FunctionKeyParam}{DeleteVehicleSubscriptionFunctionKey}&licensePlateNumber={{0}}";
        public static readonly string GetVehicleSubscriptionsUrl = $"{ApiBaseUrl}GetVehicleSubscriptions{FunctionKeyParam}{GetVehicleSubscriptionsFunctionKey}";
        /// <summary>
        /// The placeholders are filled in the order plate, productId, isTorrariaPlus.
        /// </summary>
        public static readonly string GetCheckoutDataUrl = $"{ApiBaseUrl}GetCheckoutData{FunctionKeyParam}{GetCheckoutDataFunctionKey}&licensePlateNumber={{0}}&productId={{1}}&isTorrariaPlus={{2}}";
        public static readonly string AccountAliveUrl = $"{ApiBaseUrl}AccountAlive{FunctionKeyParam}{AccountAliveFunctionKey}";
        public static readonly string UpdateAppStoreTransactionsUrl = $"{ApiBaseUrl}UpdateAppStoreTransactions{FunctionKeyParam}{UpdateAppStoreTransactionsFunctionKey}";
        /// <summary>
        /// The path segment ConsumeProduct is paired with ConsumeAppStoreProductFunctionKey. The
        /// field name, the path and the key name each differ.
        /// </summary>
        public static readonly string ConsumeProductUrl = $"{ApiBaseUrl}ConsumeProduct{FunctionKeyParam}{ConsumeAppStoreProductFunctionKey}";
        public static readonly string GetProductBundlesUrl = $"{ApiBaseUrl}GetProductBundles{FunctionKeyParam}{GetProductBundlesFunctionKey}";
        public static readonly string ConsumeBundleProductUrl = $"{ApiBaseUrl}ConsumeBundleProduct{FunctionKeyParam}{ConsumeBundleProductFunctionKey}";
        public static readonly string GetMarketValuationsUrl = $"{ApiBaseUrl}GetMarketValuations{FunctionKeyParam}{GetMarketValuationsFunctionKey}";
        public static readonly string ConsumePendingMarketValuationUrl = $"{ApiBaseUrl}ConsumePendingMarketValuation{FunctionKeyParam}{ConsumePendingMarketValuationFunctionKey}";
        public static readonly string GetParkingSpotsBySearchQueryUrl = $"{ApiBaseUrl}GetParkingSpotsBySearchQuery{FunctionKeyParam}{GetParkingSpotsBySearchQueryFunctionKey}";
        /// <summary>
        /// Takes the plate as {0}, like the vehicle subscription templates.
        /// </summary>
        public static readonly string GetMarketValuationAdvertUrl = $"{ApiBaseUrl}GetMarketValuationAdvert{FunctionKeyParam}{GetMarketValuationAdvertFunctionKey}&licensePlateNumber={{0}}";
        public static readonly string GetNewsArticlesUrl = $"{ApiBaseUrl}GetNewsArticles{FunctionKeyParam}{GetNewsArticlesFunctionKey}";
        #endregion

        #region Localization
        /// <summary>
        /// A fully qualified type name stored as plain text. The compiler does not check it, so
        /// renaming or moving that type leaves this string stale until it is edited by hand.
        /// </summary>
        public static readonly string LocalizationNamespace = "Torraria.Core.Localization.Translations.AppResources";
        
        /// <summary>
        /// readonly only fixes the array reference; any caller can still overwrite its elements.
        /// DefaultLanguage is one of the two entries, and both use the language-REGION culture
        /// form.
        /// </summary>
        public static readonly string[] AcceptedLanguages = {"en-GB", "nl-NL" };
        public static readonly string DefaultLanguage = "nl-NL";
        #endregion

        #region Cache keys
        /// <summary>
        /// Also used as a literal prefix: AppStoreOrderPaidCacheKey and
        /// MarketValuationRequestCacheKey both begin with this text, so a prefix test on it matches
        /// those two keys and their formatted variants.
        /// </summary>
        public static readonly string DoNotDeleteCacheKey = "DoNotDeleteCacheKey";
        /// <summary>
        /// A format key. For example, string.Format(CacheKeyWillChange, "x") yields
        /// "CacheKeyWillChange:x".
        /// </summary>
        public static readonly string CacheKeyWillChange = "CacheKeyWillChange:{0}";
        public static readonly string AllSecureCachingRemoved = "AllSecureCachingRemoved";
        public static readonly string AllPreferencesCachingRemoved = "AllPreferencesCachingRemoved";
        public static readonly string AppVersionCacheKey = "AppVersionCacheKey";
        public static readonly string CarReportCacheKey = "CarReportCacheKey";
        /// <summary>
        /// Appends ":{0}" to the base key, so string.Format with "XX-123-X" gives
        /// "CarReportCacheKey:XX-123-X". The field on the next line holds exactly the base text, so
        /// both names read and write the same unformatted entry.
        /// </summary>
        public static readonly string CarReportLicensePlateFormatCacheKey = CarReportCacheKey + ":{0}";
        public static readonly string CarReportLicensePlateCacheKey = CarReportCacheKey;
        /// <summary>
        /// The stored text differs from the field name by the "OnBoarding…2" spelling, and
        /// PushTokenCacheKey further down also ends in 2. A stored entry is found only under the
        /// exact same string. Changing any value in this region leaves data saved under the old key
        /// unreachable, even though the field name stays the same.
        /// </summary>
        public static readonly string IsOnBoardingCompleteCacheKey = "OnBoardingCompleteCacheKey2";
        public static readonly string CarReportSearchHistoryCacheKey = "CarReportSearchHistoryCacheKey";
        public static readonly string ProductsCacheKey = "ProductsCacheKey";
        public static readonly string CurrentLanguageCacheKey = "CurrentLanguageCacheKey";
        public static readonly string DeviceInfoTokenCacheKey = "DeviceInfoTokenCacheKey";
        public static readonly string DeviceTokenCreatedDateCacheKey = "DeviceTokenCreatedDateCacheKey";
        public static readonly string TorrariaUserTokenCacheKey = "TorrariaUserTokenCacheKey";
        public static readonly string TorrariaUserAccountCacheKey = "TorrariaUserAccountCacheKey";
        public static readonly string CustomCarListsCacheKey = "CustomCarListsCacheKey";
        public static readonly string CarListCacheKey = "CarListCacheKey";
        public static readonly string OrdersCacheKey = "OrdersCacheKey";
        public static readonly string SpotHistoryListCacheKey = "SpotHistoryListCacheKey";
        public static readonly string PremiumListCacheKey = "PremiumListCacheKey";
        public static readonly string MyCarListCacheKey = "MyCarListCacheKey";
        /// <summary>
        /// These two values equal the X-Device-Token and X-Torraria-Token header names with the
        /// "X-" removed.
        /// </summary>
        public static readonly string ValtadorDeviceTokenCacheKey = "Device-Token";
        public static readonly string ValtadorUserTokenCacheKey = "Torraria-Token";
        public static readonly string PushTokenCacheKey = "PushTokenCacheKey2";
        public static readonly string NotificationsCacheKey = "NotificationsCacheKey";
        public static readonly string NewNotificationsCountCacheKey = "NewNotificationsCountCacheKey";
        public static readonly string NewNewsArticlesCountCacheKey = "NewNewsArticlesCountCacheKey";
        public static readonly string DisableNotificationsCacheKey = "DisableNotificationsCacheKey";
        public static readonly string NotificationsPermissionRequestedCacheKey = "NotificationsPermissionRequestedCacheKey";
        public static readonly string PreferedReportTypeCacheKey = "PreferedReportTypeCacheKey";
        public static readonly string PreferedReportTypeInitializedCacheKey = "PreferedReportTypeInitializedCacheKey";
        public static readonly string PositiveExperienceCountCacheKey = "PositiveExperienceCountCacheKey";
        public static readonly string DateToAskForAppReviewCacheKey = "DateToAskForAppReviewCacheKey";
        public static readonly string NeverAskForAppReviewCacheKey = "NeverAskForAppReviewCacheKey";
        /// <summary>
        /// No separator comes before {0}. For example, string.Format with "XX-123-X" gives
        /// "LicensePlatePreferredEditionCacheKeyXX-123-X". MultiValuePickerCacheKey on the next
        /// line follows the same pattern.
        /// </summary>
        public static readonly string LicensePlatePreferredEditionCacheKey = "LicensePlatePreferredEditionCacheKey{0}";
        public static readonly string MultiValuePickerCacheKey = "MultiValuePickerCacheKey{0}";
        public static readonly string TotalCostOfOwnershipsCacheKey = "TotalCostOfOwnershipsCacheKey";
        public static readonly string UserPostCodeCacheKey = "UserPostCodeCacheKey";
        public static readonly string UserHouseNumberCacheKey = "UserHouseNumberCacheKey";
        public static readonly string UserDateOfBirthCacheKey = "UserDateOfBirthCacheKey";
        public static readonly string KilometerChecksCacheKey = "KilometerChecksCacheKey";
        public static readonly string CustomReportsCacheKey = "CustomReportsCacheKey";
        public static readonly string DefaultCustomReportTitleCacheKey = "DefaultCustomReportTitleCacheKey";
        public static readonly string TorrariaTierSubscriptionCacheKey = "TorrariaTierSubscriptionCacheKey";
        public static readonly string TorrariaPlusPromotionCacheKey = "TorrariaPlusPromotionCacheKey";
        public static readonly string ParkingMandatePaymentStatusCacheKey = "ParkingMandatePaymentStatusCacheKey";
        public static readonly string CarReportExpandedSectionsCacheKey = "CarReportExpandedSectionsCacheKey";
        public static readonly string NotificationRegistrationCacheKey = "NotificationRegistrationCacheKey";
        public static readonly string FailedNotificationDeletionCacheKey = "FailedNotificationDeletionCacheKey";
        public static readonly string HandleNotificationAfterStartupCacheKey = "HandleNotificationAfterStartupCacheKey";
        public static readonly string ParkingSummaryCacheKey = "ParkingSummaryCacheKey";
        public static readonly string ParkingHistoryCacheKey = "ParkingHistoryCacheKey";
        public static readonly string VehicleSubscriptionsCacheKey = "VehicleSubscriptionsCacheKey";
        public static readonly string ParkingVehicleForParkingCacheKey = " ParkingVehicleForParkingCacheKey";
        public static readonly string NotificationRegistrationDateCacheKey = "NotificationsRegistrationDateCacheKey";
        public static readonly string AccountAliveCacheKey = "AccountAliveCacheKey";
        /// <summary>
        /// Built by concatenating DoNotDeleteCacheKey with its own text, so the value is
        /// "DoNotDeleteCacheKeyAppStoreOrderPaidCacheKey". DoNotDeleteCacheKey is declared above,
        /// so its value is already set when this initializer runs.
        /// </summary>
        public static readonly string AppStoreOrderPaidCacheKey = DoNotDeleteCacheKey + "AppStoreOrderPaidCacheKey";
        /// <summary>
        /// Adds ":{0}" to the key above. Formatting it with an order id of 42 gives
        /// "DoNotDeleteCacheKeyAppStoreOrderPaidCacheKey:42".
        /// </summary>
        public static readonly string AppStoreOrderPaidFormatCacheKey = AppStoreOrderPaidCacheKey + ":{0}";
        public static readonly string ProductBundlesCacheKey = "ProductBundlesCacheKey";
        public static readonly string MarketValuationsCacheKey = "MarketValuationsCacheKey";
        public static readonly string MarketValuationAdvertCacheKey = MarketValuationAdvertCacheKey + ":{0}";
        public static readonly string ParkingHasUluAccountCacheKey = "ParkingHasUluAccountCacheKey";
        public static readonly string HasAskedLocationPermission = "HasAskedLocationPermission";
        /// <summary>
        /// Carries both the DoNotDeleteCacheKey prefix and a ":{0}" placeholder. Each formatted
        /// request key therefore still starts with that prefix.
        /// </summary>
        public static readonly string MarketValuationRequestCacheKey = DoNotDeleteCacheKey + "MarketValuationRequestCacheKey:{0}";
        /// <summary>
        /// The stored text is "NewsArticlesCacheKey", which is shorter than the field name. Any
        /// lookup matches on that value, not on the field name.
        /// </summary>
        public static readonly string GetNewsArticlesResponseCacheKey = "NewsArticlesCacheKey";
        public static readonly string NewsArticlesLastReadDateCacheKey = "NewsArticlesLastReadDateCacheKey";
        public static readonly string CrashlyticsUserIdCacheKey = "CrashlyticsUserIdCacheKey";
        /// <summary>
        /// Takes the product bundle type as format argument.
        /// </summary>
        public static readonly string GetBundlePromotionsCacheKey = "GetBundlePromotionsCacheKey:{0}";
        public static readonly string ParkingPromotionCacheKey = "ParkingPromotionCacheKey";
        public static readonly string ParkingEnableParkingReminderNotificationsCacheKey = "ParkingEnableParkingReminderNotificationsCacheKey";
        public static readonly string ParkingReminderNotificationsIntervalCacheKey = "ParkingReminderNotificationsIntervalCacheKey";
        public static readonly string RemoteConfigDateCacheKey = "RemoteConfigDateCacheKey";
        /// <summary>
        /// These two take the app version ("major.minor") as format argument.
        /// </summary>
        public static readonly string CarReportNewFeaturesAlertSeenCacheKey = "CarReportNewFeaturesAlertSeenCacheKey:{0}";
        public static readonly string MyTorrariaNewFeaturesAlertSeenCacheKey = "MyTorrariaNewFeaturesAlertSeenCacheKey:{0}";
        #endregion

        /// <summary>
        /// Both counts agree with LicensePlateNumberPlaceHolder below. "XX-123-X" has 6 letters or
        /// digits and is 8 characters long once the two hyphens are counted.
        /// </summary>
        public static readonly int NLCarRegistrationNumberCount = 6;
        public static readonly int NLCarRegistrationCharacterCount = 8;
        /// <summary>
        /// A count of entries, not a time span.
        /// </summary>
        public static readonly int RecentCarSearchHistoryAmountToShow = 100;

        public static readonly int DefaultListItemsCount = 100000;
        
        /// <summary>
        /// A character limit, counted in the same units as string.Length, which is UTF-16 code
        /// units.
        /// </summary>
        public static readonly int CarCommentMaxChars = 512;
        
        /// <summary>
        /// Has the 2-3-1 grouping with hyphens, which matches the 6 and 8 counts above.
        /// </summary>
        public static readonly string LicensePlateNumberPlaceHolder = "XX-123-X";

        public static readonly string CloudinaryCloudName = "<cloudinary-cloud-name>";
        public static readonly string CloudinaryApiKey = "<cloudinary-api-key>";
        public static readonly string CloudinaryApiSecret = "<cloudinary-api-secret>";
        public static readonly string LicensePlateScanIDTag = "LicensePlateScanID";
        /// <summary>
        /// A count limit. The 5 applies to custom reports only.
        /// </summary>
        public static readonly int MaxNumberCustomReports = 5;
        /// <summary>
        /// This tag and the next are snake_case, unlike the PascalCase strings used elsewhere in
        /// this class.
        /// </summary>
        public static readonly string MyCarMakeAdvertTag = "my_car_make";
        public static readonly string MyCarModelAdvertTag = "my_car_model";

        #region Cache expiration time

        /// <summary>
        /// Counted in hours, like every lifetime in this region. 999999 hours is roughly 114 years
        /// (999999 / 24 / 365), so an entry given this lifetime effectively does not expire by
        /// time.
        /// </summary>
        public static readonly int DefaultHoursCached = 999999;
        public static readonly int HoursProductListCached = 24;
        public static readonly int HoursNotificationsCached = 2;
        /// <summary>
        /// 168 hours is 7 days. HoursCarListCached below uses the same span.
        /// </summary>
        public static readonly int HoursMyCarsCached = 168;
        /// <summary>
        /// 12 hours, half a day. Car reports are kept for a shorter time than the 24-hour product
        /// and subscription lists.
        /// </summary>
        public static readonly int HoursCarReportCached = 12;
        public static readonly int HoursTorrariaTierSubscriptionCached = 24;
        public static readonly int HoursCustomReportsCached = 24;
        public static readonly int HoursCarListCached = 168;
        public static readonly int HoursTorrariaPlusPromotionCached = 24;
        /// <summary>
        /// 48 hours is 2 days.
        /// </summary>
        public static readonly int HoursVehicleSubscriptionsCached = 48;
        /// <summary>
        /// Still in hours, though the unit sits at the end of this name and of
        /// RemoteConfigDateHoursCached.
        /// </summary>
        public static readonly int GetBundlePromotionsHoursCached = 24;
        public static readonly int RemoteConfigDateHoursCached = 6;
        #endregion

        #region Regex

        public static readonly string EmailRegexPattern =
            @"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*" + "@" + @"((([\-\w]+\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\.){3}[0-9]{1,3}))" + @"\z";

        /// <summary>
        /// The pattern is a non-zero first digit, three more digits, an optional single space, and
        /// then two letters. A negative lookahead rejects the letter pairs sa, sd and ss. Only
        /// lower-case letters match unless the input is lower-cased or RegexOptions.IgnoreCase is
        /// used. Examples: "1234ab" and "1234 ab" match, while "0123ab" and "1234 sa" do not.
        /// </summary>
        public static readonly string ZipcodeNLRegexPattern =
            @"^[1-9][0-9]{3} ?(?!sa|sd|ss)[a-z]{2}$";


        #endregion

        #region Analytics

        /// <summary>
        /// Each block below pairs a *TrackingType string with its *TrackingKey and *TrackingValue
        /// strings. The shared status values Started, Failed, Cancelled, FailedOrCancelled and
        /// Complete are defined once further down.
        /// </summary>
        public static readonly string CarReportTrackingType = "CarReport";
        public static readonly string CarReportLinkButtonPressedTrackingKey = "CarReportLinkButtonPressed";
        public static readonly string ChangeReportTypeTrackingKey = "ChangeReportType";
        public static readonly string CarReportTypeTrackingKey = "CarReportType";
        public static readonly string CarReportEditionSelectionTrackingKey = "CarReportEditionSelection";

        public static readonly string BuyPremiumTrackingType = "BuyPremium";
        public static readonly string BuyPremiumFromCellButtonTrackingKey = "BuyPremiumFromCellButton";
        public static readonly string BuyPremiumFromBottomBarTrackingKey = "BuyPremiumFromBottomBar";
        public static readonly string BuyPremiumFromLockTrackingKey = "BuyPremiumFromLock";
        
        public static readonly string TcoTrackingType = "Total Cost of Ownership";
        public static readonly string TcoPurchaseTrackingKey = "Tco Purchase";
        
        public static readonly string KmCheckTrackingType = "Kilometer Check";
        public static readonly string KmCheckPurchaseTrackingKey = "KM Check Purchase";
        
        /// <summary>
        /// A format string. Formatting it with "Profile" gives "MyTorrariaSection - Profile", with
        /// a space on each side of the hyphen.
        /// </summary>
        public static readonly string MyTorrariaSectionTrackingType = "MyTorrariaSection - {0}";

        public static readonly string AdUnitIdTrackingType = "AdUnitId";
        /// <summary>
        /// The value is spelled "AddClicked", not "AdClicked", so anything matching on the stored
        /// text must use that spelling.
        /// </summary>
        public static readonly string AdClickedTrackingKey = "AddClicked";

        public static readonly string NotificationTrackingType = "Notification";
        public static readonly string DeleteNotificationTrackingKey = "DeleteNotification";
        public static readonly string MarkAllNotificationsReadTrackingKey = "MarkAllNotificationsRead";
        public static readonly string NotificationActionButtonClickedTrackingKey = "NotificationActionButtonClicked";
        public static readonly string NotificationReceivedTrackingKey = "NotificationReceived";
        public static readonly string NotificationReceivedByClickTrackingValue = "NotificationReceivedByClick";
        public static readonly string NotificationReceivedInForegroundTrackingValue = "NotificationReceivedInForeground";

        public static readonly string CheckoutTrackingType = "Checkout";
        public static readonly string CheckoutProcessTrackingKey = "CheckoutProcess";
        public static readonly string CheckoutInAppPurchaseTrackingKey = "CheckoutInAppPurchase";

        public static readonly string CarReportSectionTrackingType = "CarReportSection";
        public static readonly string GetCarReportTrackingType = "GetCarReport";
        public static readonly string CarReportSearchNewTrackingValue = "CarReportSearchNew";
        public static readonly string CarReportSearchHistoryTrackingValue = "CarReportSearchHistory";
        public static readonly string CarReportSearchRecentHistoryTrackingValue = "CarReportSearchRecentHistory";
        public static readonly string ScanLicensePlateTakePhotoTrackingKey = "ScanLicensePlateTakePhoto";
        public static readonly string ScanLicensePlatePickPhotoTrackingKey = "ScanLicensePlatePickPhoto";

        public static readonly string CarListsTrackingType = "CarLists";
        public static readonly string AddCarToListTrackingKey = "AddCarToList";
        public static readonly string CreateNewListTrackingKey = "CreateNewList";

        public static readonly string OverstappenTrackingType = "Overstappen";
        public static readonly string OverstappenTrafficSentTrackingKey = "OverstappenTrafficSent";

        public static readonly string BuyKmCheckTrackingType = "BuyKilometerCheck";
        public static readonly string BuyKmCheckFromCellButtonTrackingKey = "BuyKilometerCheckFromCellButton";

        /// <summary>
        /// FailedOrCancelled is a separate value, not a combination of Failed and Cancelled. A
        /// match on "Failed" alone does not catch it.
        /// </summary>
        public static readonly string StartedTrackingValue = "Started";
        public static readonly string FailedTrackingValue = "Failed";
        public static readonly string CancelledTrackingValue = "Cancelled";
        public static readonly string FailedOrCancelledTrackingValue = "FailedOrCancelled";
        public static readonly string CompleteTrackingValue = "Complete";

        public static readonly string GroupedReportType = "Grouped";
        public static readonly string FlatReportType = "Flat";
        /// <summary>
        /// Initialized after both fields it lists, so neither entry is null. The order is Grouped,
        /// then Flat, while DefaultReportType returns the second entry.
        /// </summary>
        public static readonly string[] AcceptedReportTypes = { GroupedReportType, FlatReportType };

        public static readonly string AppReviewTrackingType = "AppReview";
        public static readonly string MyTorrariaAppReviewTrackingKey = "MyTorrariaAppReview";
        public static readonly string CarReportAppReviewTrackingKey = "CarReportAppReview";
        public static readonly string ReviewRequestShownTrackingValue = "ReviewRequestShown";
        public static readonly string ReviewRequestDismissedTrackingValue = "ReviewRequestDismissed";
        /// <summary>
        /// The placeholder has no separator before it. Formatting with 5 gives
        /// "ReviewRequestSelected5".
        /// </summary>
        public static readonly string ReviewRequestSelectedTrackingValue = "ReviewRequestSelected{0}";

        #endregion

        #region Parking

        /// <summary>
        /// Latitude and longitude in decimal degrees. This pair and the next are two separate
        /// points, kept as doubles.
        /// </summary>
        public static readonly double ParkingDefaultLocationLatitude = 52.3791283;
        public static readonly double ParkingDefaultLocationLongitude = 4.8980833;
        
        public static readonly double ParkingNetherlandsLatitude = 52.1007899002;
        public static readonly double ParkingNetherlandsLongitude = 5.28144793007;
        
        /// <summary>
        /// A distance in metres around a search point.
        /// </summary>
        public static readonly int ParkingSearchRadiusInMeters = 300;

        /// <summary>
        /// The three zoom levels rise in the order default 8, minimum searching 14, medium 17. The
        /// default level lies below the searching minimum.
        /// </summary>
        public static readonly int ParkingDefaultZoomLevel = 8;
        public static readonly int ParkingMediumZoomLevel = 17;
        public static readonly int ParkingMinimumSearchingZoomLevel = 14;
        
        public static readonly float ParkingSearchPredictionCellHeight = 50;
        /// <summary>
        /// A float and deliberately fractional. Multiplied by the 50-unit cell height above, it
        /// gives 325 units, which is six and a half cells.
        /// </summary>
        public static readonly float ParkingMaximumSearchPredictionsToShow = 6.5f;
        /// <summary>
        /// Milliseconds, so 500 is half a second.
        /// </summary>
        public static readonly int ParkingSearchPredictionSearchDelayInMs = 500;
        /// <summary>
        /// Minutes, unlike the hour-based cache lifetimes elsewhere in this class.
        /// </summary>
        public static readonly int ParkingDefaultReminderNotificationIntervalInMinutes = 15;
        #endregion

        /// <summary>
        /// These indexes are the positions in the tab bar: Search 0, Automarkt 1, Profile 2, MyCar 3,
        /// Notifications 4. Reordering the tabs means renumbering them together. Parking has no tab,
        /// so its index selects none.
        /// </summary>
        public static readonly int TabIndexSearch = 0;
        /// <summary>
        /// Index 1 has no field here. TabIndexParking is -1, which is outside the range of real tab
        /// positions.
        /// </summary>
        public static readonly int TabIndexProfile = 2;
        public static readonly int TabIndexMyCar = 3;
        public static readonly int TabIndexParking = -1;
        public static readonly int TabIndexNotifications = 4;

        /// <summary>
        /// Tab name (as found in a click event id) to tab index; declared after the indices it
        /// reads.
        /// </summary>
        public static readonly Dictionary<string, int> TabNameIndexMap = new Dictionary<string, int>
        {
            { "Search", TabIndexSearch },
            { "Profile", TabIndexProfile },
            { "MyCar", TabIndexMyCar },
            { "Parking", TabIndexParking },
            { "Notifications", TabIndexNotifications }
        };
        
        #region Reviews

        /// <summary>
        /// A count threshold, compared with stored counts of positive experiences.
        /// </summary>
        public static readonly int PositiveExperienceThreshold = 15;
        public static readonly int PositiveFiveStarRating = 4;
        /// <summary>
        /// A minimum character count for feedback text.
        /// </summary>
        public static readonly int FeedbackMinimumAmountCharacters = 4;

        #endregion

        /// <summary>
        /// Days, where most other lifetimes in this class are in hours. 7 days equals the 168-hour
        /// spans above.
        /// </summary>
        public static readonly int DaysNotificationRegistrationExpires = 7;

        /// <summary>
        /// Hours, like the cache expiration region, although declared outside it. This field and
        /// the next are both 12.
        /// </summary>
        public static readonly int HoursMarketValuationAdvertCached = 12;
        
        public static readonly int HoursNewsArticlesCached = 12;
    }
}

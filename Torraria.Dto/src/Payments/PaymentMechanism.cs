/*
 * Numbers payment mechanisms as an unsigned enum in which many names are aliases sharing an
 * earlier member's value.
 */
namespace Torraria.Dto.Payments
{
    /// <summary>
    /// Unknown is 0, so an unset mechanism defaults to Unknown.
    /// </summary>
    public enum PaymentMechanism : uint
    {
        Unknown = 0,
        AppStore = 1,
        PlayStore = 2,
        Mollie = 3,
        MollieIdeal = 4,
        MolliePayPal = 5,
        VoucherCode = 6,
        BundleCredit = 7,
        CreditCard = 8,
        /// <summary>
        /// Voucher takes 9 after CreditCard, and the implicit run ends with Any at 15.
        /// </summary>
        Voucher,
        LaunchUrlWithStatusDialog,
        Credit,
        AppleInAppPurchase,
        PlayStoreInAppPurchase,
        SOFORT,
        Any,
        /// <summary>
        /// Aliases share numbers, so 13 has four names and ToString may return any.
        /// </summary>
        AppleInAppPurcase = AppleInAppPurchase,
        GooglePlayInAppPurcase = PlayStoreInAppPurchase,
        GooglePlay = PlayStoreInAppPurchase,
        AndroidMollie = Mollie,
        IDEAL = MollieIdeal,
        IDeal = MollieIdeal,
        PayPal = MolliePayPal,
        None = Unknown,
        NotSelected = Unknown,
        Merchant = Mollie,
        AndroidInAppBilling = PlayStoreInAppPurchase
    }
}

/*
 * Bundle kinds; KilometerCheck aliases Kilometer, so both are 2.
 */
namespace Torraria.Dto.Payments
{
    public enum ProductBundleType
    {
        None = 0,
        Premium = 1,
        Kilometer = 2,
        MarketValuation = 3,
        KilometerCheck = Kilometer
    }
}

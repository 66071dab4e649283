/*
 * Holds the resource key for the premium price promotion end text.
 */
namespace Torraria.Services.Features.CarReports.Constants
{
    public static class CarReportResources
    {
        public const string PremiumPricePromotionEndsResourceKey = "PremiumPricePromotionEnds";
    }
}

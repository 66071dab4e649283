/*
 * Read-only description of a price promotion: title, promotion-end text, original and new prices,
 * and a product code for each price. All six values are fixed by the constructor. The prices are
 * strings, so no arithmetic happens here.
 */
namespace Torraria.Domain.Models.CarReports
{
    public class PremiumPricePromotion
    {
        public PremiumPricePromotion(string title, string promotionEndsText, string originalPrice, string newPrice, string originalProductCode, string newProductCode)
        {
            Title = title;
            PromotionEndsText = promotionEndsText;
            OriginalPrice = originalPrice;
            NewPrice = newPrice;
            OriginalProductCode = originalProductCode;
            NewProductCode = newProductCode;
        }

        public string Title { get;}

        public string PromotionEndsText { get; }

        public string OriginalPrice { get; }

        public string NewPrice { get; }

        public string OriginalProductCode { get; }

        public string NewProductCode { get; }
    }
}

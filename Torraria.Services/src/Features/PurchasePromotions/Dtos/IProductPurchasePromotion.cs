/*
 * Describes a timed purchase promotion for a product. It holds the start and end dates, a title,
 * regular and sale product codes, and a set of weekdays. It also holds button text and a ribbon
 * image name.
 */
using System;
using System.Collections.Generic;

namespace Torraria.Services.Features.PurchasePromotions.Dtos
{
    public interface IProductPurchasePromotion
    {
        DateTime StartDate { get; set; }

        DateTime EndDate { get; set; }

        string Title { get; set; }

        string ProductCode { get; set; }

        string ProductCodeSale { get; set; }

        IEnumerable<DayOfWeek> ExclusiveDaysOnly { get; set; }

        string CustomButtonText { get; set; }

        string RibbonImageName { get; set; }
    }
}

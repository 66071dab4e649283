/*
 * Declares a builder of Torraria Plus promotion list items, along with two settable values callers
 * can read back: a checkout URL string and a nullable in-app purchase order Guid.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.Services.Contracts
{
    public interface ITorrariaPlusFactoryService
    {
        /// <summary>
        /// Here refresh defaults to true, unlike the refresh parameters in the navigation and
        /// subscription contracts, which default to false.
        /// </summary>
        Task<IList<IListItem>> CreateTorrariaPlusPromotionListItems(bool refresh = true);

        string MollieCheckoutUrl { get; set; }

        Guid? InAppPurchaseOrderId { get; set; }
    }
}

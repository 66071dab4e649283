/*
 * Contract for the user's orders: order history, one order by id, purchased orders, and yes/no
 * checks for a bought premium report, a bought checkout item, or a paid order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Orders;

namespace Torraria.Services.Services.Contracts
{
    public interface IOrderService : IUserDataCommandListener
    {
        Task<IEnumerable<Order>> GetOrderHistory(bool refresh = false, bool failSilently = false);

        Task<Order> GetOrder(Guid orderId);

        Task<IEnumerable<Order>> GetPurchasedOrders(bool refresh = false);

        /// <summary>
        /// Keyed only by the plate string, unlike the overload-free checkout check below that takes
        /// a whole CheckoutItem.
        /// </summary>
        Task<bool> HasPurchasedPremiumReport(string licensePlatenumber, bool refresh = false);

        Task<bool> HasPurchasedCheckoutItem(CheckoutItem checkoutItem, bool refresh = false);

        Task<bool> OrderPaid(Guid orderId);
    }
}

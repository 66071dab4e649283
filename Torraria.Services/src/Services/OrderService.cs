/*
 * Answers questions about the user's orders from one cached order history. GetOrderHistory fetches
 * the list through the payment client or reads it from the cache, and every other query reads
 * through it. An order counts as purchased when any payment in its history has status Paid.
 * Purchase checks match on licence plate plus product code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Orders;
using Torraria.Dto;
using Torraria.Dto.Orders;
using Torraria.Dto.Payments;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    /// <summary>
    /// Serves the order history from one cached list under Config.OrdersCacheKey; an order counts as
    /// purchased when a payment in its history is paid.
    /// </summary>
    public class OrderService : IOrderService, IUserDataCommandListener
    {
        private readonly IPaymentClient _paymentClient;
        private readonly ICache _cache;
        private readonly IMapper _mapper;

        public OrderService(IPaymentClient paymentClient, ICache cache, IMapper mapper)
        {
            _paymentClient = paymentClient;
            _cache = cache;
            _mapper = mapper;
        }

        /// <summary>
        /// A failed fetch gives an empty list, which is not cached.
        /// </summary>
        public async Task<IEnumerable<Order>> GetOrderHistory(bool refresh = false, bool failSilently = false)
        {
            // With refresh set, the backend is asked even when a cached list exists.
            var getOrFetch = await _cache.GetOrFetch(Config.OrdersCacheKey,
                () => _paymentClient.GetOrderHistory(failSilently),
                refresh).ConfigureAwait(false);

            // A null result, from a failed fetch, maps to an empty sequence, so callers never see
            // null.
            return _mapper.Map<IEnumerable<Order>>(getOrFetch.Result ?? new List<OrderDto>());
        }

        public async Task<Order> GetOrder(Guid orderId)
        {
            // Reads the cached list without refreshing, so a just-created order may be missing and
            // give null.
            var orders = await GetOrderHistory().ConfigureAwait(false);

            return orders.FirstOrDefault(o => o.Id == orderId);
        }

        public async Task<IEnumerable<Order>> GetPurchasedOrders(bool refresh = false)
        {
            var orders = await GetOrderHistory(refresh).ConfigureAwait(false);

            // ToList evaluates the filter once, so later Any calls do not run IsPaid again.
            return orders.Where(IsPaid).ToList();
        }

        public async Task<bool> HasPurchasedPremiumReport(string licensePlatenumber, bool refresh = false)
        {
            var orders = await GetPurchasedOrders(refresh).ConfigureAwait(false);

            // An order with null OrderLines counts as no match, not as an error.
            return orders.Any(o => o.LicensePlateNumber.LicensePlatesEqual(licensePlatenumber) &&
                                   (o.OrderLines?.Any(l => ProductCodes.IsSinglePremiumReportProduct(l.Code)) ?? false));
        }

        public async Task<bool> HasPurchasedCheckoutItem(CheckoutItem checkoutItem, bool refresh = false)
        {
            var orders = await GetPurchasedOrders(refresh).ConfigureAwait(false);

            // Unlike the premium report check, this compares the exact product code.
            return orders.Any(o => o.LicensePlateNumber.LicensePlatesEqual(checkoutItem.LicensePlateNumber) &&
                                   (o.OrderLines?.Any(l => l.Code == checkoutItem.ProductCode) ?? false));
        }

        /// <summary>
        /// Asks the backend again, since the order is usually paid just before this is called.
        /// </summary>
        public async Task<bool> OrderPaid(Guid orderId)
        {
            // An unknown id, or one not yet in the backend's answer, gives false.
            var orders = await GetOrderHistory(refresh: true).ConfigureAwait(false);
            var order = orders.FirstOrDefault(o => o.Id == orderId);

            return order != null && IsPaid(order);
        }

        public Task InitializeData()
        {
            // Fills the cache without showing errors.
            return GetOrderHistory(failSilently: true);
        }

        private static bool IsPaid(Order order)
        {
            // A null PaymentHistory counts as unpaid. One Paid entry is enough even if other
            // attempts failed.
            return order.PaymentHistory?.Any(p => p.Status == PaymentStatus.Paid) ?? false;
        }
    }
}

/*
 * An immutable order with an id, a license plate, its order lines and its payment history, all set
 * once through the constructor.
 */
namespace Torraria.Dto.Orders
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    using Payments;

    /// <summary>
    /// Used for an order
    /// </summary>
    public class OrderDto
    {
        /// <summary>
        /// Newtonsoft calls this constructor when deserializing and matches each parameter to the
        /// property of the same name, so "order_lines" feeds orderLines. The properties have no
        /// setters, so the constructor is the only way to fill them.
        /// </summary>
        [JsonConstructor]
        public OrderDto(Guid id, string licensePlateNumber, IEnumerable<OrderLineDto> orderLines, IEnumerable<PaymentInfoDto> paymentHistory)
        {
            this.Id = id;
            this.LicensePlateNumber = licensePlateNumber;
            // A null line or payment collection, for example from a missing JSON key, throws
            // ArgumentNullException. The id and plate are not checked.
            this.OrderLines = orderLines ?? throw new ArgumentNullException(nameof(orderLines));
            this.PaymentHistory = paymentHistory ?? throw new ArgumentNullException(nameof(paymentHistory));
        }

        [JsonProperty("id")]
        public Guid Id { get; }

        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; }

        [JsonProperty("order_lines")]
        public IEnumerable<OrderLineDto> OrderLines { get; }

        [JsonProperty("payment_history")]
        public IEnumerable<PaymentInfoDto> PaymentHistory { get; }
    }
}

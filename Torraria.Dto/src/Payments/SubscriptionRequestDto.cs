/*
 * Asks to subscribe to a product by its Guid id, using a chosen PaymentMechanism enum value.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
    public class SubscriptionRequestDto
    {
        [JsonProperty("payment_mechanism")]
        public PaymentMechanism PaymentMechanism { get; set; }

        [JsonProperty("product_id")]
        public Guid ProductId { get; set; }
    }
}

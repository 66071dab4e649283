/*
 * Returns the payment mechanism, a checkout_url string and a PaymentStatus. checkout_url is null
 * when the reply omits it.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
    public class SubscriptionResponseDto
    {
        [JsonProperty("payment_mechanism")]
        public PaymentMechanism PaymentMechanism { get; set; }

        [JsonProperty("checkout_url")]
        public string CheckoutUrl { get; set; }

        [JsonProperty("status")]
        public PaymentStatus Status { get; set; }
    }
}

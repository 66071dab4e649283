/*
 * Sends a payment registration whose callback and provider are getter-only values, so Newtonsoft
 * writes them but never reads them back.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class CreateUluPaymentRegistrationRequestDto : UluBaseRequestDto
    {
        [JsonProperty("callback_url")]
        public string CallbackUrl => TorrariaCallbackUrl;

        [JsonProperty("payment_provider")]
        public string PaymentProvider => "mollie";

		/// <summary>
		/// Static, so Newtonsoft does not serialize it on its own, and reassigning it changes
		/// CallbackUrl for every instance.
		/// </summary>
		public static string TorrariaCallbackUrl = "torraria://torraria.example/parkingaccount";
    }
}

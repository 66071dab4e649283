/*
 * Redeems a voucher code for a product Guid and a license plate. A product_id that is not a valid
 * GUID fails to deserialize.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Payments.VoucherCode
{
    public class VoucherCodePaymentRequestDto
    {
        [JsonProperty("voucher_code")]
        public string VoucherCode { get; set; }

        [JsonProperty("product_id")]
        public Guid ProductId { get; set; }

        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }
    }
}

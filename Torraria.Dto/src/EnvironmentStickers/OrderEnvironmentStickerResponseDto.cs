/*
 * Response giving the sticker's Guid and a checkout URL string; the Guid is Guid.Empty when the
 * key is missing.
 */
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.EnvironmentStickers
{
    public class OrderEnvironmentStickerResponseDto : FunctionResponseDto
    {
        [JsonProperty("environment_sticker_id")]
        public Guid EnvironmentStickerId { get; set; }

        [JsonProperty("checkout_url")]
        public string CheckoutUrl { get; set; }
    }
}

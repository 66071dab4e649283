/*
 * Function response that adds an environment sticker id and a checkout URL to the shared result
 * fields.
 */
using Torraria.Dto.Payments;
using System;

namespace Torraria.Domain.Models.EnvironmentSticker
{
    public sealed class OrderEnvironmentStickerResponse : FunctionResponse
    {
        public Guid EnvironmentStickerId { get; set; }

        public string CheckoutUrl { get; set; }
    }
}

/*
 * Holds four distinct values, numbered 0 to 3 in declaration order.
 */
namespace Torraria.Domain.Models.EnvironmentSticker.Enum
{
    /// <summary>
    /// Selling points shown as checkmarks.
    /// </summary>
    public enum EnvironmentStickerCheckmarkPointType
    {
        AvoidAnyFines,
        OrderBeforeFivePm,
        WithOverOneHundredThousand,
        OneActiveDevice,
        /// <summary>
        /// Aliases share their targets' numbers, e.g. UponPayingFine is 0; OneActiveDevice has
        /// none.
        /// </summary>
        UponPayingFine = AvoidAnyFines,
        OrderBefore5Pm = OrderBeforeFivePm,
        Over100KDelivered = WithOverOneHundredThousand,
    }
}

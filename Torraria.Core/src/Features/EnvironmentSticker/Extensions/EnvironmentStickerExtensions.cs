/*
 * Translates a product code string into an environment sticker type, covering German, French,
 * Swiss, a general Austria code and six Austrian car or motor variants by validity period.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.Extensions
{
    internal static class EnvironmentStickerExtensions
    {
        public static EnvironmentStickerType GetEnvironmentStickerType(this string productCode)
        {
            // Matching is exact and case-sensitive because a string switch compares ordinally, so
            // "Environmental_Sticker_German" falls through to the default.
            switch (productCode)
            {
                case "environmental_sticker_german":
                    return EnvironmentStickerType.German;
                case "environmental_sticker_french":
                    return EnvironmentStickerType.French;
                case "environmental_sticker_swiss":
                    return EnvironmentStickerType.Swiss;
                case "environmental_sticker_austria":
                    return EnvironmentStickerType.Austria;
                case "environmental_sticker_austrian_car_10_days":
                    return EnvironmentStickerType.AustrianCar10Days;
                case "environmental_sticker_austrian_car_2_months":
                    return EnvironmentStickerType.AustrianCar2Months;
                case "environmental_sticker_austrian_car_1_year":
                    return EnvironmentStickerType.AustrianCar1Year;
                case "environmental_sticker_austrian_motor_10_days":
                    return EnvironmentStickerType.AustrianMotor10Days;
                case "environmental_sticker_austrian_motor_2_months":
                    return EnvironmentStickerType.AustrianMotor2Months;
                case "environmental_sticker_austrian_motor_1_year":
                    return EnvironmentStickerType.AustrianMotor1Year;
                // Any unmatched code, including a null receiver, returns None instead of throwing,
                // and callers get no other sign that the code was unknown.
                default:
                    return EnvironmentStickerType.None;
            }
        }
    }
}

/*
 * Environment sticker kinds, numbered in tens per country.
 */
namespace Torraria.Dto.EnvironmentStickers
{
    public enum EnvironmentStickerTypeDto
    {
        None = 0,
        GermanGreen = 10,
        French = 20,
        Swiss = 30,
        Austria = 40,
        /// <summary>
        /// Austrian car and motor variants by duration take 41 to 46, next to the plain Austria
        /// value 40.
        /// </summary>
        AustriaCar10Days = 41,
        AustriaCar2Months = 42,
        AustriaCar1Year = 43,
        AustriaMotor10Days = 44,
        AustriaMotor2Months = 45,
        AustriaMotor1Year = 46
    }
}

namespace Torraria.Domain.Models.EnvironmentSticker.Enum
{
    /// <summary>
    /// Gaps of ten group by country; Austria variants 41 to 46 combine vehicle type and duration.
    /// </summary>
    public enum EnvironmentStickerType
    {
        None = 0,
        GermanGreen = 10,
        French = 20,
        Swiss = 30,
        Austria = 40,
        AustriaCar10Days = 41,
        AustriaCar2Months = 42,
        AustriaCar1Year = 43,
        AustriaMotor10Days = 44,
        AustriaMotor2Months = 45,
        AustriaMotor1Year = 46,
        Switzerland = Swiss,
        NotSupported,
        FrenchCritAir2,
        Tunnel,
        SimplonPass,
        MountainPassMontGenevre,
        MountainPassArlbergStanton,
        MountainPassOberalpStrassePasso,
        MountainPassGrosserStMartinsberg,
        MountainPassFurkapasstrasse,
        AustriaPerDay,
        AustriaPerTwoDays,
        AustriaPerWeek,
        AustriaPerTenDays,
        AustriaPerMonth,
        AustriaPerTwoMonths,
        AustriaPerYear
    }
}
